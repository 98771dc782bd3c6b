/*
 * Runs the facade's connection and lookup layer against a live management group. It checks that
 * the connection is opened once and kept, and that management packs, classes, type projections and
 * relationship classes are found by id, by name or by enum value. The assembly attribute below
 * makes every test in the assembly run one after another, because they all share SCSMServer's
 * static connection and the objects committed to that server.
 */
using System.Linq;
using System.Reflection;
using Microsoft.EnterpriseManagement.Configuration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.ServiceManager.Facade.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void CurrentManagementGroupConnectsOnceAndStaysConnected()
        {
            var group = SCSMServer.CurrentManagementGroup();

            // Assert.Same means a second call must return the cached group object rather than
            // opening a new connection.
            Assert.Same(group, SCSMServer.CurrentManagementGroup());
            Assert.True(SCSMServer.IsConnected);
            // IsConnected must still be true after Reconnect, so reconnect logic may not leave a
            // gap where the state reads false once the call has returned.
            SCSMServer.Reconnect();
            Assert.True(SCSMServer.IsConnected);
        }

        [Fact]
        public void ManagementPacksAreFoundByIdAndByWellKnownName()
        {
            var incidentLibrary = SCSMServer.GetManagementPack(ManagementPackIds.SystemWorkItemIncidentLibraryID);

            Assert.Equal(ManagementPackNames.SystemWorkItemIncidentLibrary, incidentLibrary.Name);
            Assert.Equal(ManagementPackIds.SystemLibraryID, SCSMServer.GetSystemManagementPack().Id);
            Assert.Equal(ManagementPackNames.SystemLibrary, SCSMServer.GetSystemManagementPack().Name);
            Assert.Equal("Microsoft.Windows.Library", SCSMServer.GetWellKnownManagementPack(SystemManagementPack.Windows).Name);
            // Any exception type satisfies this check, so an unknown Guid may fail however the
            // lookup chooses, but it must not return null.
            Assert.ThrowsAny<Exception>(() => SCSMServer.GetManagementPack(Guid.NewGuid()));
        }

        [Fact]
        public void EachNamedManagementPackPropertyGivesThePackOfItsIdAndName()
        {
            // Counting these properties against the fields of ManagementPackIds ties the two lists
            // together: adding a pack property without its Id field, or the reverse, fails the
            // test.
            var properties = typeof(SCSMServer).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(ManagementPack)).ToList();

            Assert.Equal(typeof(ManagementPackIds).GetFields().Length, properties.Count);
            foreach (var property in properties)
            {
                var pack = (ManagementPack)property.GetValue(null);
                // The naming rule is that property X needs a field XID in ManagementPackIds and a
                // field X in ManagementPackNames. If either is missing, GetField returns null and
                // the test fails with a NullReferenceException.
                Assert.Equal(typeof(ManagementPackIds).GetField(property.Name + "ID").GetValue(null), pack.Id);
                Assert.Equal(typeof(ManagementPackNames).GetField(property.Name).GetValue(null), pack.Name);
            }
        }

        [Fact]
        public void CommonClassesTypeProjectionsAndRelationshipsAreLookedUp()
        {
            // The seven common classes are compared by Name in the order listed, so each property
            // must resolve to exactly that class.
            Assert.Equal(
                new[] { "Microsoft.AD.User", "System.WorkItem.Incident", "System.WorkItem.Activity.ManualActivity", "System.WorkItem.Activity.ReviewActivity", "System.WorkItem.TroubleTicket.ActionLog", "System.FileAttachment", "System.Notification.Endpoint" },
                new[] { SCSMServer.CommonClasses.AdUserClass, SCSMServer.CommonClasses.IncidentClass, SCSMServer.CommonClasses.ManualActivityClass, SCSMServer.CommonClasses.ReviewActivityClass, SCSMServer.CommonClasses.ActionLogClass, SCSMServer.CommonClasses.FileAttachmentClass, SCSMServer.CommonClasses.NotificationEndpointClass }.Select(c => c.Name));
            var incidentProjectionId = new Guid("285CB0A2-F276-BCCB-563E-BB721DF7CDEC");
            Assert.Same(SCSMServer.CommonTypeProjections.IncidentProjection, SCSMServer.GetTypeProjection(incidentProjectionId));
            // A distinct count of 5 proves that the five common projection properties each resolve
            // to a different type projection.
            Assert.Equal(5, new[] { SCSMServer.CommonTypeProjections.IncidentProjection, SCSMServer.CommonTypeProjections.ChangeRequestProjection, SCSMServer.CommonTypeProjections.ManualActivityProjection, SCSMServer.CommonTypeProjections.ReviewActivityProjection, SCSMServer.CommonTypeProjections.SystemUserPreferencesProjection }.Select(p => p.Id).Distinct().Count());

            var userHasPreference = SCSMServer.GetRelationshipClass(SystemRelationship.UserHasPreference);
            Assert.Equal("System.UserHasPreference", userHasPreference.Name);
            // Looking the relationship up by enum value, by Id, and by name plus pack must all
            // yield the same instance, not just equal ones.
            Assert.Same(userHasPreference, SCSMServer.GetRelationshipClass(userHasPreference.Id));
            Assert.Same(userHasPreference, SCSMServer.GetRelationshipClass("System.UserHasPreference", SCSMServer.SystemSupportingItemLibrary));
        }
    }
}

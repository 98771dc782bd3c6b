/*
 * Checks that SCSMUser finds an AD user by the target address of a notification endpoint linked to
 * that user through the UserHasPreference relationship.
 */
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;
using Xunit;

namespace System.ServiceManager.Facade.Tests
{
    public class UserTests
    {
        [Fact]
        public void UsersAreFoundByTheAddressOfTheirNotificationEndpoint()
        {
            // The projection is rooted at a new AD user. The endpoint is attached to it as a child
            // with Add, and the single Commit saves both together.
            var preferences = new EnterpriseManagementObjectProjection(SCSMServer.CurrentManagementGroup(), SCSMServer.CommonClasses.AdUserClass);
            preferences.Object[null, "UserName"].Value = "alice";
            var endpoint = SCSMServer.GetCreatableEnterpriseManagementObject(SCSMServer.CommonClasses.NotificationEndpointClass);
            endpoint[null, "TargetAddress"].Value = "alice@contoso.example";
            preferences.Add(endpoint, SCSMServer.GetRelationshipClass(SystemRelationship.UserHasPreference));
            preferences.Commit();

            Assert.Same(preferences.Object, SCSMUser.GetFromEmail("alice@contoso.example"));
            // Create returns the existing user for a known address and null for an unknown one,
            // the same as GetFromEmail, so it must not create a user.
            Assert.Same(preferences.Object, SCSMUser.Create("alice@contoso.example"));
            Assert.Null(SCSMUser.GetFromEmail("bob@contoso.example"));
            Assert.Null(SCSMUser.Create("bob@contoso.example"));
        }
    }
}

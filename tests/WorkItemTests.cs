/*
 * Covers creating work items and reading them back: templates, object and projection readers, and
 * the find-by-Id helpers for incidents, change requests, and manual and review activities. Each
 * test commits objects under Ids no other test commits, so lookups that expect a single match stay
 * unambiguous on the shared server.
 */
using System.Linq;
using Microsoft.EnterpriseManagement.Common;
using Xunit;

namespace System.ServiceManager.Facade.Tests
{
    public class WorkItemTests
    {
        private const string TemplateName = "System.WorkItem.Incident.DefaultTemplate";

        [Fact]
        public void TemplatesAreFoundByNameAndGiveTheirValuesToNewObjects()
        {
            var template = SCSMServer.GetTemplateFromName(TemplateName);
            // The exact message text is asserted, so rewording it breaks this test.
            var error = Assert.Throws<InvalidOperationException>(() => SCSMServer.GetTemplateFromName("x"));
            Assert.Equal("Template 'x' not found", error.Message);

            var plain = SCSMServer.GetCreatableEnterpriseManagementObject(template);
            EnterpriseManagementObject called = null;
            // The callback must run exactly once, with the created object, before the method
            // returns. The null check inside it fails on a second call.
            var withCallback = SCSMServer.GetCreatableEnterpriseManagementObject(template, o =>
            {
                Assert.Null(called);
                called = o;
                o[null, "Id"].Value = "IR-TEMPLATE";
            });

            Assert.Same(withCallback, called);
            // Both objects carry the template's Title, so the callback runs in addition to
            // applying the template, not instead of it.
            Assert.Equal("New incident", plain[null, "Title"].Value);
            Assert.Equal("New incident", withCallback[null, "Title"].Value);
            withCallback.Commit();
            // The Id set inside the callback survives Commit and can be used to find the incident.
            Assert.Same(withCallback, SCSMIncident.GetIncident("IR-TEMPLATE").Object);
        }

        [Fact]
        public void ReadersReturnTheSavedObjectsThatMeetTheirCriteria()
        {
            foreach (var id in new[] { "FA-1", "FA-2" })
            {
                var attachment = SCSMServer.GetCreatableEnterpriseManagementObject(SCSMServer.CommonClasses.FileAttachmentClass);
                attachment[null, "Id"].Value = id;
                attachment.Commit();
            }

            // The criteria string filters on a property of the file attachment class, so FA-1 is
            // left out. Single fails if both attachments matched.
            var criteria = new EnterpriseManagementObjectCriteria("Id = 'FA-2'", SCSMServer.CommonClasses.FileAttachmentClass);
            var found = SCSMServer.GetObjectReader(criteria, ObjectQueryOptions.Default).Single();
            Assert.Equal("FA-2", found[null, "Id"].Value);

            var review = SCSMServer.GetReviewActivityProjection();
            review.Object[null, "Title"].Value = "Review the reader";
            review.Commit();
            var builder = new CriteriaBuilder();
            builder.AddReferences("System.WorkItem.Activity.Library", "WorkItemMP");
            // The alias WorkItemMP registered above must match the prefix in this expression.
            var projectionCriteria = builder.CreateSimpleCriteria(SCSMServer.CommonTypeProjections.ReviewActivityProjection,
                "$Target/Property[Type='WorkItemMP!System.WorkItem.Activity.ReviewActivity']/Title$", "Review the reader");
            Assert.Same(review.Object, SCSMServer.GetObjectProjectionReader(projectionCriteria, ObjectQueryOptions.Default).Single().Object);
        }

        [Fact]
        public void IncidentsAreCreatedAndFoundById()
        {
            var first = SCSMIncident.CreateIncident();
            first.Object[null, "Id"].Value = "IR-1";
            first.Commit();
            // An incident created through GetIncidentProjection is found by GetIncident just like
            // one from CreateIncident.
            var second = SCSMServer.GetIncidentProjection();
            second.Object[null, "Id"].Value = "IR-2";
            second.Commit();

            Assert.Same(second.Object, SCSMIncident.GetIncident("IR-2").Object);
            Assert.Same(first.Object, SCSMIncident.GetIncident("IR-1").Object);
            // An unknown Id yields null rather than an exception.
            Assert.Null(SCSMIncident.GetIncident("IR-404"));
        }

        [Fact]
        public void ChangeRequestsAreCreatedAndFoundByIdAndAreNoIncidents()
        {
            var changeRequest = SCSMChangeRequest.CreateChangeRequest();
            changeRequest.Object[null, "Id"].Value = "CR-1";
            changeRequest.Commit();

            Assert.Same(changeRequest.Object, SCSMChangeRequest.GetChangeRequest("CR-1").Object);
            // Lookups filter by class, so a change request's Id is not found as an incident.
            Assert.Null(SCSMIncident.GetIncident("CR-1"));
        }

        [Fact]
        public void ManualAndReviewActivitiesAreCreatedAndFoundById()
        {
            var manual = SCSMServer.GetManualActivityProjection();
            manual.Object[null, "Id"].Value = "MA-1";
            manual.Commit();
            var review = SCSMServer.GetReviewActivityProjection();
            review.Object[null, "Id"].Value = "RA-1";
            review.Commit();

            Assert.Same(manual.Object, SCSMServer.GetManualActivity("MA-1").Object);
            Assert.Same(review.Object, SCSMServer.GetReviewActivity("RA-1").Object);
            // Each activity lookup is limited to its own class, so an Id of the other activity
            // type returns null.
            Assert.Null(SCSMServer.GetManualActivity("RA-1"));
            Assert.Null(SCSMServer.GetReviewActivity("MA-1"));
        }
    }
}

/*
 * Looks up the user whose notification endpoint address equals the given email, through a
 * user-preferences projection, and returns that user or null.
 */
namespace System.ServiceManager.Facade
{
    using System;
    using System.Linq;
    using Microsoft.EnterpriseManagement.Common;
    using Microsoft.EnterpriseManagement.Configuration;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Linq;

    public static partial class SCSMUser
    {
        public static EnterpriseManagementObject Create(string emailAddress)
        {
            // The path goes from the user, along its preference relationship, to notification
            // endpoints, and compares their TargetAddress.
            var xPath = "$Target/Path[Relationship='SupportingItemLibrary!System.UserHasPreference' TypeConstraint='NotificationLibrary!System.Notification.Endpoint']/Property[Type='NotificationLibrary!System.Notification.Endpoint']/TargetAddress$";

            CriteriaBuilder criteriaBuilder = new CriteriaBuilder();
            // These aliases are the prefixes the path above uses, so the two must match.
            criteriaBuilder.AddReferences("System.Notifications.Library", "NotificationLibrary");
            criteriaBuilder.AddReferences("System.SupportingItem.Library", "SupportingItemLibrary");
            ObjectProjectionCriteria projectionCriteria = criteriaBuilder.CreateSimpleCriteria(SCSMServer.CommonTypeProjections.SystemUserPreferencesProjection, xPath, emailAddress);

            // Only the first match is kept. If several users share the address, the reader's order
            // decides which one is returned.
            var preference = SCSMServer.GetObjectProjectionReader(projectionCriteria, ObjectQueryOptions.Default).FirstOrDefault();

            // No matching user gives null.
            return preference == null ? null : preference.Object;
        }
    }
}

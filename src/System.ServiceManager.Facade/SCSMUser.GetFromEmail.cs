/*
 * Finds a Service Manager user by email address. A criteria matches the TargetAddress of a
 * notification endpoint linked through the user-preference relationship, and SCSMServer reads the
 * matching projections. The first projection's object is returned, or null if none match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;
using System.Collections;
using Microsoft.EnterpriseManagement;

namespace System.ServiceManager.Facade
{
    public static partial class SCSMUser
    {
        /// <summary>
        /// Gets the system user from email address.
        /// </summary>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        public static EnterpriseManagementObject GetFromEmail(string emailAddress)
        {            
            // by email address
            var builder = new CriteriaBuilder();

            // The alias NotificationLibrary must match the prefix used in the path expression
            // below.
            builder.AddReferences("System.Notifications.Library", "NotificationLibrary");

            // Registers the SupportingItemLibrary alias used by the relationship name in the path.
            builder.AddReferences("System.SupportingItem.Library", "SupportingItemLibrary");

            ObjectProjectionCriteria criteria = builder.CreateSimpleCriteria(
                         SCSMServer.CommonTypeProjections.SystemUserPreferencesProjection,
                         "$Target/Path[Relationship='SupportingItemLibrary!System.UserHasPreference' TypeConstraint='NotificationLibrary!System.Notification.Endpoint']/Property[Type='NotificationLibrary!System.Notification.Endpoint']/TargetAddress$",
                         emailAddress);

            IObjectProjectionReader<EnterpriseManagementObject> reader = SCSMServer.GetObjectProjectionReader(criteria, ObjectQueryOptions.Default);

            // Only the first match is used, so other users with the same address are ignored.
            EnterpriseManagementObjectProjection projection = reader.FirstOrDefault();

            // Null when nothing matched; otherwise the projection's root user object.
            return projection == null ? null : projection.Object;
        }
    }
}

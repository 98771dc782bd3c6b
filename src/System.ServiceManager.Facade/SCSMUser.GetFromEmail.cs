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
            var criteria = new CriteriaBuilder();

            criteria.AddReferences("System.Notifications.Library", "NotificationLibrary");

            criteria.AddReferences("System.SupportingItem.Library", "SupportingItemLibrary");

            ObjectProjectionCriteria criteriaObject1 = criteria.CreateSimpleCriteria(
                         SCSMServer.CommonTypeProjections.SystemUserPreferencesProjection,
                         "$Target/Path[Relationship='SupportingItemLibrary!System.UserHasPreference' TypeConstraint='NotificationLibrary!System.Notification.Endpoint']/Property[Type='NotificationLibrary!System.Notification.Endpoint']/TargetAddress$",
                         emailAddress);

            IEnumerable<EnterpriseManagementObjectProjection> sr = (IEnumerable<EnterpriseManagementObjectProjection>)SCSMServer.GetObjectProjectionReader(criteriaObject1, ObjectQueryOptions.Default);

            EnterpriseManagementObjectProjection projection = sr.FirstOrDefault();

            return projection == null ? null : projection.Object;
        }
    }
}

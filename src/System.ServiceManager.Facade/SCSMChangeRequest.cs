/*
 * Creates new change request projections and fetches existing ones by Id through an object
 * projection query.
 */
namespace System.ServiceManager.Facade {
    using Microsoft.EnterpriseManagement.Common;
    using Microsoft.EnterpriseManagement.Configuration;
    using System;
    using System.Linq;
    using System.Linq.Expressions;

    public static class SCSMChangeRequest {
        /// <summary>
        /// Looked up once, when the class is first used; if GetClass throws, the error surfaces as
        /// a TypeInitializationException.
        /// </summary>
        public static ManagementPackClass ChangeRequestClass = SCSMServer.SystemWorkItemChangeRequestLibrary.GetClass(ManagementPackClasses.SystemWorkItemChangeRequest);

        public static EnterpriseManagementObjectProjection CreateChangeRequest() {
            return new EnterpriseManagementObjectProjection(SCSMServer.CurrentManagementGroup(), ChangeRequestClass);
        }

        public static EnterpriseManagementObjectProjection GetChangeRequest(string id) {
            const string propertyPath =
                "$Target/Property[Type='ChangeRequest!System.WorkItem.ChangeRequest']/Id$";

            var builder = new CriteriaBuilder();
            builder.AddReferences(SCSMServer.SystemWorkItemChangeRequestLibrary.Name, "ChangeRequest");
            // The path's ChangeRequest alias is defined by the AddReferences call above, so both
            // must change together.
            var criteria = builder.CreateSimpleCriteria(SCSMServer.CommonTypeProjections.ChangeRequestProjection, propertyPath, id);

            IObjectProjectionReader<EnterpriseManagementObject> reader = SCSMServer.GetObjectProjectionReader(criteria, ObjectQueryOptions.Default);
            // Only the first match is returned; no match gives null.
            return reader.FirstOrDefault();
        }
    }
}

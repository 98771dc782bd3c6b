namespace System.ServiceManager.Facade {
    using Microsoft.EnterpriseManagement.Common;
    using Microsoft.EnterpriseManagement.Configuration;
    using System.Linq;

    /// <summary>
    /// Static helpers for creating incident projections and looking them up by Id.
    /// </summary>
    public class SCSMIncident : SCSMClass {

        /// <summary>
        ///     The incident class
        /// </summary>
        public static ManagementPackClass IncidentClass = SCSMServer.CommonClasses.IncidentClass;

        public static EnterpriseManagementObjectProjection CreateIncident() {
            return new EnterpriseManagementObjectProjection(SCSMServer.CurrentManagementGroup(), IncidentClass);
        }

        /// <summary>
        ///     Gets the incident object.
        /// </summary>
        /// <param name="id"> The incident id. </param>
        /// <returns> The first matching incident projection, or null if none is found </returns>
        public static EnterpriseManagementObjectProjection GetIncident(string id) {

            // The 'IncidentMP' prefix must match the alias passed to AddReferences below, or the
            // Type reference cannot be resolved.
            const string propertyPath =
                "$Target/Property[Type='IncidentMP!System.WorkItem.Incident']/Id$";

            var builder = new CriteriaBuilder();
            // The pack name is a literal and must match a case in CriteriaBuilder exactly. A
            // mismatch only surfaces as ArgumentException on the next line.
            builder.AddReferences("System.WorkItem.Incident.Library", "IncidentMP");
            var criteria = builder.CreateSimpleCriteria(SCSMServer.CommonTypeProjections.IncidentProjection, propertyPath, id);

            // Id is compared with Equal, so only an exact Id string matches.
            IObjectProjectionReader<EnterpriseManagementObject> reader = SCSMServer.GetObjectProjectionReader(criteria, ObjectQueryOptions.Default);
            return reader.FirstOrDefault();
        }
    }
}

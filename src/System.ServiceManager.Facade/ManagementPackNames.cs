/*
 * Lists the names of Service Manager management packs as string constants, one per pack, with each
 * identifier being its value with the dots removed. Values are kept in alphabetical order, with
 * every ServiceManager-prefixed name before every System-prefixed one. As const members they are
 * copied into calling assemblies at compile time, so a changed value needs those assemblies
 * rebuilt.
 */
namespace System.ServiceManager.Facade {
    /// <summary>
    /// This class contains the full list of management packsin Service Manager
    /// </summary>
    public static class ManagementPackNames
    {
        /// <summary>
        /// Activity, change, incident and problem management each get the same five-pack set:
        /// Configuration, Help, Library, Library.Datawarehouse and Report.Library.
        /// </summary>
        public const string ServiceManagerActivityManagementConfiguration = "ServiceManager.ActivityManagement.Configuration";
        public const string ServiceManagerActivityManagementHelp = "ServiceManager.ActivityManagement.Help";
        public const string ServiceManagerActivityManagementLibrary = "ServiceManager.ActivityManagement.Library";
        public const string ServiceManagerActivityManagementLibraryDatawarehouse = "ServiceManager.ActivityManagement.Library.Datawarehouse";
        public const string ServiceManagerActivityManagementReportLibrary = "ServiceManager.ActivityManagement.Report.Library";
        /// <summary>
        /// AdministrativeOverrides sorts after the ActivityManagement group because "Ac" comes
        /// before "Ad".
        /// </summary>
        public const string ServiceManagerAdministrativeOverrides = "ServiceManager.AdministrativeOverrides";
        public const string ServiceManagerChangeManagementConfiguration = "ServiceManager.ChangeManagement.Configuration";
        public const string ServiceManagerChangeManagementHelp = "ServiceManager.ChangeManagement.Help";
        public const string ServiceManagerChangeManagementLibrary = "ServiceManager.ChangeManagement.Library";
        public const string ServiceManagerChangeManagementLibraryDatawarehouse = "ServiceManager.ChangeManagement.Library.Datawarehouse";
        public const string ServiceManagerChangeManagementReportLibrary = "ServiceManager.ChangeManagement.Report.Library";
        /// <summary>
        /// Common.Report.Library falls between the change and configuration management groups
        /// purely by alphabetical order.
        /// </summary>
        public const string ServiceManagerCommonReportLibrary = "ServiceManager.Common.Report.Library";
        /// <summary>
        /// Configuration management has Configuration, Help, Library and Report.Library but no
        /// Library.Datawarehouse entry.
        /// </summary>
        public const string ServiceManagerConfigurationManagementConfiguration = "ServiceManager.ConfigurationManagement.Configuration";
        public const string ServiceManagerConfigurationManagementHelp = "ServiceManager.ConfigurationManagement.Help";
        public const string ServiceManagerConfigurationManagementLibrary = "ServiceManager.ConfigurationManagement.Library";
        public const string ServiceManagerConfigurationManagementReportLibrary = "ServiceManager.ConfigurationManagement.Report.Library";
        public const string ServiceManagerCoreLibrary = "ServiceManager.Core.Library";
        /// <summary>
        /// The data warehouse has its own Help and Library packs, separate from the per-area
        /// Library.Datawarehouse entries above.
        /// </summary>
        public const string ServiceManagerDatawarehouseHelp = "ServiceManager.Datawarehouse.Help";
        public const string ServiceManagerDatawarehouseLibrary = "ServiceManager.Datawarehouse.Library";
        public const string ServiceManagerGroomingConfiguration = "ServiceManager.Grooming.Configuration";
        public const string ServiceManagerInboundEmailConfiguration = "ServiceManager.InboundEmail.Configuration";
        public const string ServiceManagerInboundEmailLibrary = "ServiceManager.InboundEmail.Library";
        public const string ServiceManagerIncidentManagementConfiguration = "ServiceManager.IncidentManagement.Configuration";
        public const string ServiceManagerIncidentManagementHelp = "ServiceManager.IncidentManagement.Help";
        public const string ServiceManagerIncidentManagementLibrary = "ServiceManager.IncidentManagement.Library";
        public const string ServiceManagerIncidentManagementLibraryDatawarehouse = "ServiceManager.IncidentManagement.Library.Datawarehouse";
        public const string ServiceManagerIncidentManagementReportLibrary = "ServiceManager.IncidentManagement.Report.Library";
        /// <summary>
        /// Knowledge management has Configuration, Help and Library only.
        /// </summary>
        public const string ServiceManagerKnowledgeManagementConfiguration = "ServiceManager.KnowledgeManagement.Configuration";
        public const string ServiceManagerKnowledgeManagementHelp = "ServiceManager.KnowledgeManagement.Help";
        public const string ServiceManagerKnowledgeManagementLibrary = "ServiceManager.KnowledgeManagement.Library";
        /// <summary>
        /// LinkingFramework and ServiceMaps each have a Configuration and a Library pack.
        /// </summary>
        public const string ServiceManagerLinkingFrameworkConfiguration = "ServiceManager.LinkingFramework.Configuration";
        public const string ServiceManagerLinkingFrameworkLibrary = "ServiceManager.LinkingFramework.Library";
        public const string ServiceManagerProblemManagementConfiguration = "ServiceManager.ProblemManagement.Configuration";
        public const string ServiceManagerProblemManagementHelp = "ServiceManager.ProblemManagement.Help";
        public const string ServiceManagerProblemManagementLibrary = "ServiceManager.ProblemManagement.Library";
        public const string ServiceManagerProblemManagementLibraryDatawarehouse = "ServiceManager.ProblemManagement.Library.Datawarehouse";
        public const string ServiceManagerProblemManagementReportLibrary = "ServiceManager.ProblemManagement.Report.Library";
        /// <summary>
        /// Reporting.Help stands alone: no Reporting configuration or library pack appears in this
        /// list.
        /// </summary>
        public const string ServiceManagerReportingHelp = "ServiceManager.Reporting.Help";
        public const string ServiceManagerServiceMapsConfiguration = "ServiceManager.ServiceMaps.Configuration";
        public const string ServiceManagerServiceMapsLibrary = "ServiceManager.ServiceMaps.Library";
        /// <summary>
        /// The value ends in the plural Configurations, unlike the singular Configuration used by
        /// the other packs, and the identifier keeps that plural.
        /// </summary>
        public const string ServiceManagerSoftwareDeploymentConfigurations = "ServiceManager.SoftwareDeployment.Configurations";
        public const string ServiceManagerWorkItemLibrary = "ServiceManager.WorkItem.Library";
        /// <summary>
        /// System-prefixed packs start here; they sort after all ServiceManager ones because "Se"
        /// precedes "Sy".
        /// </summary>
        public const string SystemAdminItemLibrary = "System.AdminItem.Library";
        public const string SystemApplicationLogLibrary = "System.ApplicationLog.Library";
        public const string SystemHardwareLibrary = "System.Hardware.Library";
        public const string SystemHealthLibrary = "System.Health.Library";
        public const string SystemKnowledgeLibrary = "System.Knowledge.Library";
        /// <summary>
        /// Plain "System.Library" flattens to SystemLibrary and sorts between the Knowledge and
        /// Notifications libraries.
        /// </summary>
        public const string SystemLibrary = "System.Library";
        public const string SystemNotificationsLibrary = "System.Notifications.Library";
        public const string SystemPerformanceLibrary = "System.Performance.Library";
        public const string SystemPolicyItemLibrary = "System.PolicyItem.Library";
        public const string SystemSnmpLibrary = "System.Snmp.Library";
        public const string SystemSoftwareLibrary = "System.Software.Library";
        public const string SystemSupportingItemLibrary = "System.SupportingItem.Library";
        /// <summary>
        /// The five WorkItem libraries sort by their middle segment, so the general
        /// System.WorkItem.Library sits between the Incident and Problem ones.
        /// </summary>
        public const string SystemWorkItemActivityLibrary = "System.WorkItem.Activity.Library";
        public const string SystemWorkItemChangeRequestLibrary = "System.WorkItem.ChangeRequest.Library";
        /// <summary>
        /// SCSMIncident.GetIncident passes this same text as a string literal to AddReferences
        /// rather than using this constant, so renaming the value here does not change that call.
        /// </summary>
        public const string SystemWorkItemIncidentLibrary = "System.WorkItem.Incident.Library";
        public const string SystemWorkItemLibrary = "System.WorkItem.Library";
        public const string SystemWorkItemProblemLibrary = "System.WorkItem.Problem.Library";
    }
}

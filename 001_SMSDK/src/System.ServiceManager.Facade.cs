namespace System.ServiceManager.Facade
{
    using System;
    using System.Linq;
    using Microsoft.EnterpriseManagement.Common;
    using Microsoft.EnterpriseManagement.Configuration;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Linq;

    public class ChangeManagementSettings
    {
        public string ChangeRequestIDPrefix { get; set; }

        public int MaxFileAttachmentsCount { get; set; }

        public int MaxFileAttachmentSizeKB { get; set; }

        public string DisplayName { get; set; }
    }

    public static class ManagementPackIds
    {
        public static Guid ServiceManagerActivityManagementConfigurationID = new Guid("d97b692d-0a08-b867-1689-e311ed1cedb6");
        public static Guid ServiceManagerActivityManagementHelpID = new Guid("ab74a1e3-8b5a-1ada-979a-a3baa3a9f622");
        public static Guid ServiceManagerActivityManagementLibraryID = new Guid("7b8d32db-bdb4-cabf-b947-c013c0e00baa");
        public static Guid ServiceManagerActivityManagementLibraryDatawarehouseID = new Guid("ab34aad3-9f9a-4ab4-2ed8-135f4e4ea877");
        public static Guid ServiceManagerActivityManagementReportLibraryID = new Guid("8520a107-21a6-daa3-32fa-9310d087b76d");
        public static Guid ServiceManagerAdministrativeOverridesID = new Guid("e45becdf-7cb4-81da-161e-e7baf0f69a0b");
        public static Guid ServiceManagerChangeManagementConfigurationID = new Guid("4bd64a2d-d374-4563-fc6f-ad43c6df4284");
        public static Guid ServiceManagerChangeManagementHelpID = new Guid("fe7d7398-29b6-3aaa-9d17-844ed48bba3e");
        public static Guid ServiceManagerChangeManagementLibraryID = new Guid("2bf6413b-bb6c-1108-d33a-152c9d1db56b");
        public static Guid ServiceManagerChangeManagementLibraryDatawarehouseID = new Guid("741d2a22-b469-bf84-ff4a-42f1e0f77dec");
        public static Guid ServiceManagerChangeManagementReportLibraryID = new Guid("610de45d-2e3e-6bbc-c52d-192aa952c704");
        public static Guid ServiceManagerCommonReportLibraryID = new Guid("a6343db5-e974-f743-b9ba-ad4d53c2438a");
        public static Guid ServiceManagerConfigurationManagementConfigurationID = new Guid("6f584aa4-713d-5ed7-8f8d-75fd6cf0deb0");
        public static Guid ServiceManagerConfigurationManagementHelpID = new Guid("0e24bcb8-23fa-02f5-31f3-23fbb3123bb9");
        public static Guid ServiceManagerConfigurationManagementLibraryID = new Guid("19110da0-0b5d-6c48-085f-8db74d662da4");
        public static Guid ServiceManagerConfigurationManagementReportLibraryID = new Guid("5b04d25d-75a9-2aea-5b8b-d8f2121232a1");
        public static Guid ServiceManagerCoreLibraryID = new Guid("cc5c1161-4789-7fb7-3f4a-5f661f57626a");
        public static Guid ServiceManagerDatawarehouseHelpID = new Guid("67473ed5-be46-4f90-df6a-8c583e719afb");
        public static Guid ServiceManagerDatawarehouseLibraryID = new Guid("d75ca502-6194-3e79-e908-87fc09713b73");
        public static Guid ServiceManagerGroomingConfigurationID = new Guid("d1691edb-49ff-5987-253e-d7befc81180d");
        public static Guid ServiceManagerInboundEmailConfigurationID = new Guid("1e8e27f9-8211-8d21-0001-aa05f8eaf681");
        public static Guid ServiceManagerInboundEmailLibraryID = new Guid("8fbab72b-9640-805e-e968-35303d308f0d");
        public static Guid ServiceManagerIncidentManagementConfigurationID = new Guid("b1207ce1-d1ee-cd35-65ea-f8b10bebac7d");
        public static Guid ServiceManagerIncidentManagementHelpID = new Guid("8dfab34e-543f-aaf9-3b78-95bbed75ff08");
        public static Guid ServiceManagerIncidentManagementLibraryID = new Guid("7b6d701a-4598-8220-dea8-4ae0504f6f58");
        public static Guid ServiceManagerIncidentManagementLibraryDatawarehouseID = new Guid("c4a0095c-12c5-5398-4d71-0fd7d8bbe42b");
        public static Guid ServiceManagerIncidentManagementReportLibraryID = new Guid("9541d60e-9a8b-cfd2-2008-155c3e0ada5c");
        public static Guid ServiceManagerKnowledgeManagementConfigurationID = new Guid("39426553-cd85-2259-0fa0-de3e5506a84e");
        public static Guid ServiceManagerKnowledgeManagementHelpID = new Guid("6c5b4b1c-0baf-426b-c920-328cab62ecf6");
        public static Guid ServiceManagerKnowledgeManagementLibraryID = new Guid("ecf7a65d-2c71-993e-c5c6-2d00264d68c2");
        public static Guid ServiceManagerLinkingFrameworkConfigurationID = new Guid("50daaf82-06ce-cacb-8cf5-3950aebae0b0");
        public static Guid ServiceManagerLinkingFrameworkLibraryID = new Guid("72f46b77-512a-91b5-efd8-0c7f84ebda98");
        public static Guid ServiceManagerProblemManagementConfigurationID = new Guid("bdde5d97-f65b-24d0-3e07-d7bf586aeae5");
        public static Guid ServiceManagerProblemManagementHelpID = new Guid("7967053a-a7e0-0006-9779-3985943bfc65");
        public static Guid ServiceManagerProblemManagementLibraryID = new Guid("b6bc43b6-49dc-fa34-40cc-b2c1dc8bc61c");
        public static Guid ServiceManagerProblemManagementLibraryDatawarehouseID = new Guid("429cae37-9a0d-b408-40bd-c10878699d09");
        public static Guid ServiceManagerProblemManagementReportLibraryID = new Guid("c111332b-722d-bd5d-6b6e-3e1f8e1a3857");
        public static Guid ServiceManagerReportingHelpID = new Guid("1d0458cd-2440-be6b-fc5c-090425818f1f");
        public static Guid ServiceManagerServiceMapsConfigurationID = new Guid("6af472f2-707a-5474-5c69-6e7f66e16ff5");
        public static Guid ServiceManagerServiceMapsLibraryID = new Guid("1854468c-18a5-9f9d-efd1-32cb932812e8");
        public static Guid ServiceManagerSoftwareDeploymentConfigurationsID = new Guid("e466e39c-ec45-9557-c4d9-34f179f824a8");
        public static Guid ServiceManagerWorkItemLibraryID = new Guid("8d850003-3d68-7171-b7c4-cef05c6a740b");
        public static Guid SystemAdminItemLibraryID = new Guid("a87c22c5-8fd4-4252-86e8-b246ab404465");
        public static Guid SystemApplicationLogLibraryID = new Guid("a37d9dd0-6b3f-a416-281d-0cd6be753d62");
        public static Guid SystemHardwareLibraryID = new Guid("e7e0c9be-0b6f-68bb-48ad-4dd5e3e7e22e");
        public static Guid SystemHealthLibraryID = new Guid("0abff86f-a35e-b08f-da0e-ff051ab2840c");
        public static Guid SystemKnowledgeLibraryID = new Guid("0a8001ed-59dc-629c-201f-4643a6a48009");
        public static Guid SystemLibraryID = new Guid("01c8b236-3bce-9dba-6f1c-c119bcdc2972");
        public static Guid SystemNotificationsLibraryID = new Guid("8e02a0aa-04b1-812b-6ab5-1c12e3288e99");
        public static Guid SystemPerformanceLibraryID = new Guid("1658a245-41e9-d7cb-de11-6a8aafcfda48");
        public static Guid SystemPolicyItemLibraryID = new Guid("863b8cc2-2809-f6ec-b56f-55d2bdf5c60e");
        public static Guid SystemSnmpLibraryID = new Guid("0dcb3590-6c11-c215-aee9-328dcb06de7f");
        public static Guid SystemSoftwareLibraryID = new Guid("09873caf-e2e2-20d0-c997-cd99c3a31ffd");
        public static Guid SystemSupportingItemLibraryID = new Guid("23e3ae8e-1981-8560-2e55-8730cbc04965");
        public static Guid SystemWorkItemActivityLibraryID = new Guid("aa265d90-3e2e-b9a2-d929-be0d36f1a53e");
        public static Guid SystemWorkItemChangeRequestLibraryID = new Guid("6c2bb84d-3c1f-4006-c551-6ef50179e2e3");
        public static Guid SystemWorkItemIncidentLibraryID = new Guid("dd26c521-7c2d-58c0-0980-dac2dacb0900");
        public static Guid SystemWorkItemLibraryID = new Guid("405d5590-b45f-1c97-024f-24338290453e");
        public static Guid SystemWorkItemProblemLibraryID = new Guid("d93ec150-3906-5404-ee41-1aefaa35518e");
    }

    public static class ManagementPackClasses
    {
        public const string ServiceManagerSoftwareDeploymentSCCMConfiguration = "ServiceManager.SoftwareDeployment.SCCM.Configuration";

        public const string ServiceManagerSoftwareDeploymentWorkflowTarget = "ServiceManager.SoftwareDeployment.WorkflowTarget";

        public const string SystemAnnouncementConfig = "System.Announcement.Config";

        public const string SystemAnnouncementItem = "System.Announcement.Item";

        public const string SystemDomainUser = "System.Domain.User";

        public const string SystemFileAttachment = "System.FileAttachment";

        public const string SystemGlobalSettingActivitySettings = "System.GlobalSetting.ActivitySettings";

        public const string SystemGlobalSettingChangeSettings = "System.GlobalSetting.ChangeSettings";

        public const string SystemGlobalSettingKnowledgeSettings = "System.GlobalSetting.KnowledgeSettings";

        public const string SystemGlobalSettingProblemSettings = "System.GlobalSetting.ProblemSettings";

        public const string SystemGlobalSettingSubscription = "System.GlobalSetting.Subscription";

        public const string SystemGroomingConfiguration = "System.GroomingConfiguration";

        public const string SystemInboundEmailConfiguration = "System.InboundEmail.Configuration";

        public const string SystemInboundEmailRule = "System.InboundEmail.Rule";

        public const string SystemInformationDWItem = "System.Information.DWItem";

        public const string SystemKnowledgeArticle = "System.Knowledge.Article";

        public const string SystemLinkingFrameworkActiveDirectorySource = "System.LinkingFramework.ActiveDirectorySource";

        public const string SystemLinkingFrameworkDataCollection = "System.LinkingFramework.DataCollection";

        public const string SystemLinkingFrameworkDataConnector = "System.LinkingFramework.DataConnector";

        public const string SystemLinkingFrameworkDataSource = "System.LinkingFramework.DataSource";

        public const string SystemLinkingFrameworkDataTable = "System.LinkingFramework.DataTable";

        public const string SystemLinkingFrameworkField = "System.LinkingFramework.Field";

        public const string SystemLinkingFrameworkGenericDataSource = "System.LinkingFramework.GenericDataSource";

        public const string SystemLinkingFrameworkSccmSource = "System.LinkingFramework.SccmSource";

        public const string SystemLinkingFrameworkSqlSource = "System.LinkingFramework.SqlSource";

        public const string SystemNotificationChannelSIP = "System.Notification.Channel.SIP";

        public const string SystemNotificationChannelSMS = "System.Notification.Channel.SMS";

        public const string SystemNotificationChannelSMTP = "System.Notification.Channel.SMTP";

        public const string SystemNotificationEndpoint = "System.Notification.Endpoint";

        public const string SystemNotificationSIPConfigurationSource = "System.Notification.SIPConfigurationSource";

        public const string SystemNotificationSMTPConfigurationSource = "System.Notification.SMTPConfigurationSource";

        public const string SystemNotificationTemplateSIP = "System.Notification.Template.SIP";

        public const string SystemNotificationTemplateSMS = "System.Notification.Template.SMS";

        public const string SystemNotificationTemplateSMTP = "System.Notification.Template.SMTP";

        public const string SystemReviewer = "System.Reviewer";

        public const string SystemSearchProviderConfig = "System.Search.ProviderConfig";

        public const string SystemSoftwareItem = "System.SoftwareItem";

        public const string SystemSoftwareUpdate = "System.SoftwareUpdate";

        public const string SystemStarRating = "System.StarRating";

        public const string SystemUserPreferenceLocalization = "System.UserPreference.Localization";

        public const string SystemUserPreferenceViewPersonalization = "System.UserPreference.ViewPersonalization";

        public const string SystemWorkItemActivityInternalWorkflowTarget = "System.WorkItem.Activity.InternalWorkflowTarget";

        public const string SystemWorkItemActivityManualActivity = "System.WorkItem.Activity.ManualActivity";

        public const string SystemWorkItemActivityPortalSoftwareDeploymentActivity = "System.WorkItem.Activity.PortalSoftwareDeploymentActivity";

        public const string SystemWorkItemActivityReviewActivity = "System.WorkItem.Activity.ReviewActivity";

        public const string SystemWorkItemActivityWorkflowTarget = "System.WorkItem.Activity.WorkflowTarget";

        public const string SystemWorkItemBillableTime = "System.WorkItem.BillableTime";

        public const string SystemWorkItemChangeRequest = "System.WorkItem.ChangeRequest";

        public const string SystemWorkItemChangeRequestInternalWorkflowTarget = "System.WorkItem.ChangeRequest.InternalWorkflowTarget";

        public const string SystemWorkItemChangeRequestWorkflowTarget = "System.WorkItem.ChangeRequest.WorkflowTarget";

        public const string SystemWorkItemIncident = "System.WorkItem.Incident";

        public const string SystemWorkItemIncidentGeneralSetting = "System.WorkItem.Incident.GeneralSetting";

        public const string SystemWorkItemIncidentWizardAutomaticChangeIncident = "System.WorkItem.Incident.Wizard.AutomaticChangeIncident";

        public const string SystemWorkItemIncidentWizardDCMIntegration = "System.WorkItem.Incident.Wizard.DCMIntegration";

        public const string SystemWorkItemIncidentWorkflowTarget = "System.WorkItem.Incident.WorkflowTarget";

        public const string SystemWorkItemProblem = "System.WorkItem.Problem";

        public const string SystemWorkItemProblemWorkflowTarget = "System.WorkItem.Problem.WorkflowTarget";

        public const string SystemWorkItemTroubleTicketActionLog = "System.WorkItem.TroubleTicket.ActionLog";

        public const string SystemWorkItemTroubleTicketAnalystCommentLog = "System.WorkItem.TroubleTicket.AnalystCommentLog";

        public const string SystemWorkItemTroubleTicketAuditCommentLog = "System.WorkItem.TroubleTicket.AuditCommentLog";

        public const string SystemWorkItemTroubleTicketSipNotificationLog = "System.WorkItem.TroubleTicket.SipNotificationLog";

        public const string SystemWorkItemTroubleTicketSmtpNotificationLog = "System.WorkItem.TroubleTicket.SmtpNotificationLog";

        public const string SystemWorkItemTroubleTicketUserCommentLog = "System.WorkItem.TroubleTicket.UserCommentLog";
    }

    public static class ManagementPackNames
    {
        public const string ServiceManagerActivityManagementConfiguration = "ServiceManager.ActivityManagement.Configuration";

        public const string ServiceManagerActivityManagementHelp = "ServiceManager.ActivityManagement.Help";

        public const string ServiceManagerActivityManagementLibrary = "ServiceManager.ActivityManagement.Library";

        public const string ServiceManagerActivityManagementLibraryDatawarehouse = "ServiceManager.ActivityManagement.Library.Datawarehouse";

        public const string ServiceManagerActivityManagementReportLibrary = "ServiceManager.ActivityManagement.Report.Library";

        public const string ServiceManagerAdministrativeOverrides = "ServiceManager.AdministrativeOverrides";

        public const string ServiceManagerChangeManagementConfiguration = "ServiceManager.ChangeManagement.Configuration";

        public const string ServiceManagerChangeManagementHelp = "ServiceManager.ChangeManagement.Help";

        public const string ServiceManagerChangeManagementLibrary = "ServiceManager.ChangeManagement.Library";

        public const string ServiceManagerChangeManagementLibraryDatawarehouse = "ServiceManager.ChangeManagement.Library.Datawarehouse";

        public const string ServiceManagerChangeManagementReportLibrary = "ServiceManager.ChangeManagement.Report.Library";

        public const string ServiceManagerCommonReportLibrary = "ServiceManager.Common.Report.Library";

        public const string ServiceManagerConfigurationManagementConfiguration = "ServiceManager.ConfigurationManagement.Configuration";

        public const string ServiceManagerConfigurationManagementHelp = "ServiceManager.ConfigurationManagement.Help";

        public const string ServiceManagerConfigurationManagementLibrary = "ServiceManager.ConfigurationManagement.Library";

        public const string ServiceManagerConfigurationManagementReportLibrary = "ServiceManager.ConfigurationManagement.Report.Library";

        public const string ServiceManagerCoreLibrary = "ServiceManager.Core.Library";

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

        public const string ServiceManagerKnowledgeManagementConfiguration = "ServiceManager.KnowledgeManagement.Configuration";

        public const string ServiceManagerKnowledgeManagementHelp = "ServiceManager.KnowledgeManagement.Help";

        public const string ServiceManagerKnowledgeManagementLibrary = "ServiceManager.KnowledgeManagement.Library";

        public const string ServiceManagerLinkingFrameworkConfiguration = "ServiceManager.LinkingFramework.Configuration";

        public const string ServiceManagerLinkingFrameworkLibrary = "ServiceManager.LinkingFramework.Library";

        public const string ServiceManagerProblemManagementConfiguration = "ServiceManager.ProblemManagement.Configuration";

        public const string ServiceManagerProblemManagementHelp = "ServiceManager.ProblemManagement.Help";

        public const string ServiceManagerProblemManagementLibrary = "ServiceManager.ProblemManagement.Library";

        public const string ServiceManagerProblemManagementLibraryDatawarehouse = "ServiceManager.ProblemManagement.Library.Datawarehouse";

        public const string ServiceManagerProblemManagementReportLibrary = "ServiceManager.ProblemManagement.Report.Library";

        public const string ServiceManagerReportingHelp = "ServiceManager.Reporting.Help";

        public const string ServiceManagerServiceMapsConfiguration = "ServiceManager.ServiceMaps.Configuration";

        public const string ServiceManagerServiceMapsLibrary = "ServiceManager.ServiceMaps.Library";

        public const string ServiceManagerSoftwareDeploymentConfigurations = "ServiceManager.SoftwareDeployment.Configurations";

        public const string ServiceManagerWorkItemLibrary = "ServiceManager.WorkItem.Library";

        public const string SystemAdminItemLibrary = "System.AdminItem.Library";

        public const string SystemApplicationLogLibrary = "System.ApplicationLog.Library";

        public const string SystemHardwareLibrary = "System.Hardware.Library";

        public const string SystemHealthLibrary = "System.Health.Library";

        public const string SystemKnowledgeLibrary = "System.Knowledge.Library";

        public const string SystemLibrary = "System.Library";

        public const string SystemNotificationsLibrary = "System.Notifications.Library";

        public const string SystemPerformanceLibrary = "System.Performance.Library";

        public const string SystemPolicyItemLibrary = "System.PolicyItem.Library";

        public const string SystemSnmpLibrary = "System.Snmp.Library";

        public const string SystemSoftwareLibrary = "System.Software.Library";

        public const string SystemSupportingItemLibrary = "System.SupportingItem.Library";

        public const string SystemWorkItemActivityLibrary = "System.WorkItem.Activity.Library";

        public const string SystemWorkItemChangeRequestLibrary = "System.WorkItem.ChangeRequest.Library";

        public const string SystemWorkItemIncidentLibrary = "System.WorkItem.Incident.Library";

        public const string SystemWorkItemLibrary = "System.WorkItem.Library";

        public const string SystemWorkItemProblemLibrary = "System.WorkItem.Problem.Library";
    }

    public abstract class SCSMClass
    {
        protected SCSMClass()
        {
        }
    }

    public class SCSMIncident : SCSMClass
    {
        public static ManagementPackClass IncidentClass = SCSMServer.CommonClasses.IncidentClass;

        public static EnterpriseManagementObjectProjection CreateIncident()
        {
            return new EnterpriseManagementObjectProjection(SCSMServer.CurrentManagementGroup(), IncidentClass);
        }

        public static EnterpriseManagementObjectProjection GetIncident(string id)
        {
            var criteriaBuilder = new CriteriaBuilder();
            criteriaBuilder.AddReferences("System.WorkItem.Incident.Library", "IncidentMP");
            var path = "$Target/Property[Type='IncidentMP!System.WorkItem.Incident']/Id$";

            var projectionCriteria = criteriaBuilder.CreateSimpleCriteria(SCSMServer.CommonTypeProjections.IncidentProjection, path, id);

            return SCSMServer.GetObjectProjectionReader(projectionCriteria, ObjectQueryOptions.Default).FirstOrDefault();
        }
    }

    public class SCSMReviewActivity
    {

    }

    public class SCSMManualActivity
    {

    }

    public class IncidentSettings
    {
        public string PrefixForIdentifier { get; set; }

        public int MaxAttachments { get; set; }

        public int PriorityMinValue { get; set; }

        public int PriorityMaxValue { get; set; }

        public int DataRetentionTime { get; set; }

        public int DataRetentionTimeUnit { get; set; }

        public string OperationsManagerWebConsoleURL { get; set; }

        public int MaxAttachmentSize { get; set; }

        public string PriorityMatrix { get; set; }

        public string ResolutionMappings { get; set; }

        public string DefaultSupportGroup { get; set; }

        public string DisplayName { get; set; }
    }

    public static class SCSMUser
    {
        public static EnterpriseManagementObject Create(string emailAddress)
        {
            var xPath = "$Target/Path[Relationship='SupportingItemLibrary!System.UserHasPreference' TypeConstraint='NotificationLibrary!System.Notification.Endpoint']/Property[Type='NotificationLibrary!System.Notification.Endpoint']/TargetAddress$";

            CriteriaBuilder criteriaBuilder = new CriteriaBuilder();
            criteriaBuilder.AddReferences("System.Notifications.Library", "NotificationLibrary");
            criteriaBuilder.AddReferences("System.SupportingItem.Library", "SupportingItemLibrary");
            ObjectProjectionCriteria projectionCriteria = criteriaBuilder.CreateSimpleCriteria(SCSMServer.CommonTypeProjections.SystemUserPreferencesProjection, xPath, emailAddress);

            var preference = SCSMServer.GetObjectProjectionReader(projectionCriteria, ObjectQueryOptions.Default).FirstOrDefault();

            return preference.Object;
        }
    }

    public static class ExpressionOperator
    {
        public const string Equal = "Equal";
    }

    public class SimpleExpression : CriteriaElement
    {
        private readonly string property;

        private readonly string value;

        private readonly string expressionOperator;

        public SimpleExpression(XNamespace ns, string property, string value, string expressionOperator)
            : base(ns)
        {
            this.property = property;
            this.value = value;
            this.expressionOperator = expressionOperator;
        }

        internal override XElement ToXElement()
        {
            XName expressionName = this.Namespace + "Expression";
            XName simpleExpressionName = this.Namespace + "SimpleExpression";

            return new XElement(
                expressionName,
                new XElement(
                    simpleExpressionName,
                    new XElement(this.Namespace + "ValueExpressionLeft", new XElement(this.Namespace + "Property", property)),
                    new XElement(this.Namespace + "Operator", expressionOperator),
                    new XElement(this.Namespace + "ValueExpressionRight", new XElement(this.Namespace + "Value", value))));
        }
    }

    public class ActivitySettings
    {
        public string ManualActivityIDPrefix { get; set; }

        public string ReviewActivityIDPrefix { get; set; }

        public string ActivityIDPrefix { get; set; }

        public string DisplayName { get; set; }
    }
}

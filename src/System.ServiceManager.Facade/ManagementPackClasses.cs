/*
 * Gathers the names of Service Manager management pack classes as string constants, so callers
 * look classes up by a named member rather than a typed literal; SCSMChangeRequest, for one,
 * passes SystemWorkItemChangeRequest to GetClass on the change request library. Each identifier is
 * its value with the dots removed, keeping the value's own casing, and the entries are listed in
 * alphabetical order of value. Because they are const, C# copies each value into every assembly
 * that uses it at compile time, so changing a value takes effect elsewhere only after those
 * assemblies are rebuilt.
 */
namespace System.ServiceManager.Facade {
    /// <summary>
    /// This class contains the full list of classes  within this management pack.
    /// </summary>
    public static class ManagementPackClasses
    {
        /// <summary>
        /// The two ServiceManager-prefixed values sort before every System one, which is why they
        /// open the list.
        /// </summary>
        public const string ServiceManagerSoftwareDeploymentSCCMConfiguration = "ServiceManager.SoftwareDeployment.SCCM.Configuration";
        
        public const string ServiceManagerSoftwareDeploymentWorkflowTarget = "ServiceManager.SoftwareDeployment.WorkflowTarget";
        
        /// <summary>
        /// Dot-removal example: "System.Announcement.Config" becomes SystemAnnouncementConfig. A
        /// new entry should follow the same rule so its name can be read back to its value.
        /// </summary>
        public const string SystemAnnouncementConfig = "System.Announcement.Config";
        
        public const string SystemAnnouncementItem = "System.Announcement.Item";
        
        public const string SystemDomainUser = "System.Domain.User";
        
        public const string SystemFileAttachment = "System.FileAttachment";
        
        /// <summary>
        /// Five GlobalSetting entries follow, differing only in their last segment; Subscription is
        /// the only one not ending in Settings.
        /// </summary>
        public const string SystemGlobalSettingActivitySettings = "System.GlobalSetting.ActivitySettings";
        
        public const string SystemGlobalSettingChangeSettings = "System.GlobalSetting.ChangeSettings";
        
        public const string SystemGlobalSettingKnowledgeSettings = "System.GlobalSetting.KnowledgeSettings";
        
        public const string SystemGlobalSettingProblemSettings = "System.GlobalSetting.ProblemSettings";
        
        public const string SystemGlobalSettingSubscription = "System.GlobalSetting.Subscription";
        
        public const string SystemGroomingConfiguration = "System.GroomingConfiguration";
        
        /// <summary>
        /// InboundEmail has a Configuration and a Rule entry; the casing of the value, such as the
        /// capital E, is carried into the identifier.
        /// </summary>
        public const string SystemInboundEmailConfiguration = "System.InboundEmail.Configuration";
        
        public const string SystemInboundEmailRule = "System.InboundEmail.Rule";
        
        public const string SystemInformationDWItem = "System.Information.DWItem";
        
        public const string SystemKnowledgeArticle = "System.Knowledge.Article";
        
        /// <summary>
        /// Nine LinkingFramework entries run from here to SqlSource, kept in alphabetical order of
        /// their last segment.
        /// </summary>
        public const string SystemLinkingFrameworkActiveDirectorySource = "System.LinkingFramework.ActiveDirectorySource";
        
        public const string SystemLinkingFrameworkDataCollection = "System.LinkingFramework.DataCollection";
        
        public const string SystemLinkingFrameworkDataConnector = "System.LinkingFramework.DataConnector";
        
        public const string SystemLinkingFrameworkDataSource = "System.LinkingFramework.DataSource";
        
        public const string SystemLinkingFrameworkDataTable = "System.LinkingFramework.DataTable";
        
        public const string SystemLinkingFrameworkField = "System.LinkingFramework.Field";
        
        public const string SystemLinkingFrameworkGenericDataSource = "System.LinkingFramework.GenericDataSource";
        
        /// <summary>
        /// Casing follows the value, not a fixed acronym style: Sccm here stays mixed case, while
        /// SIP and SMTP below stay upper case.
        /// </summary>
        public const string SystemLinkingFrameworkSccmSource = "System.LinkingFramework.SccmSource";
        
        public const string SystemLinkingFrameworkSqlSource = "System.LinkingFramework.SqlSource";
        
        /// <summary>
        /// Channel and template entries each come for the SIP, SMS and SMTP transports, while
        /// configuration source entries exist only for SIP and SMTP.
        /// </summary>
        public const string SystemNotificationChannelSIP = "System.Notification.Channel.SIP";
        
        public const string SystemNotificationChannelSMS = "System.Notification.Channel.SMS";
        
        public const string SystemNotificationChannelSMTP = "System.Notification.Channel.SMTP";
        
        /// <summary>
        /// Endpoint sorts between Channel and SIPConfigurationSource, so the notification entries
        /// are not grouped by transport.
        /// </summary>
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
        
        /// <summary>
        /// WorkItem entries start here and run to the end of the list; nested values such as
        /// ChangeRequest.WorkflowTarget sort directly after their parent ChangeRequest.
        /// </summary>
        public const string SystemWorkItemActivityInternalWorkflowTarget = "System.WorkItem.Activity.InternalWorkflowTarget";
        
        public const string SystemWorkItemActivityManualActivity = "System.WorkItem.Activity.ManualActivity";
        
        public const string SystemWorkItemActivityPortalSoftwareDeploymentActivity = "System.WorkItem.Activity.PortalSoftwareDeploymentActivity";
        
        public const string SystemWorkItemActivityReviewActivity = "System.WorkItem.Activity.ReviewActivity";
        
        public const string SystemWorkItemActivityWorkflowTarget = "System.WorkItem.Activity.WorkflowTarget";
        
        public const string SystemWorkItemBillableTime = "System.WorkItem.BillableTime";
        
        /// <summary>
        /// SCSMChangeRequest.ChangeRequestClass passes this unchanged as the name given to
        /// GetClass, so editing this text changes which class that lookup asks for.
        /// </summary>
        public const string SystemWorkItemChangeRequest = "System.WorkItem.ChangeRequest";
        
        public const string SystemWorkItemChangeRequestInternalWorkflowTarget = "System.WorkItem.ChangeRequest.InternalWorkflowTarget";
        
        public const string SystemWorkItemChangeRequestWorkflowTarget = "System.WorkItem.ChangeRequest.WorkflowTarget";
        
        public const string SystemWorkItemIncident = "System.WorkItem.Incident";
        
        public const string SystemWorkItemIncidentGeneralSetting = "System.WorkItem.Incident.GeneralSetting";
        
        /// <summary>
        /// Deeper paths flatten the same way:
        /// "System.WorkItem.Incident.Wizard.AutomaticChangeIncident" loses all four dots.
        /// </summary>
        public const string SystemWorkItemIncidentWizardAutomaticChangeIncident = "System.WorkItem.Incident.Wizard.AutomaticChangeIncident";
        
        public const string SystemWorkItemIncidentWizardDCMIntegration = "System.WorkItem.Incident.Wizard.DCMIntegration";
        
        public const string SystemWorkItemIncidentWorkflowTarget = "System.WorkItem.Incident.WorkflowTarget";
        
        public const string SystemWorkItemProblem = "System.WorkItem.Problem";
        
        public const string SystemWorkItemProblemWorkflowTarget = "System.WorkItem.Problem.WorkflowTarget";
        
        /// <summary>
        /// Six TroubleTicket log entries close the list. A duplicate identifier would not compile,
        /// but a duplicate value would, so check values when adding one.
        /// </summary>
        public const string SystemWorkItemTroubleTicketActionLog = "System.WorkItem.TroubleTicket.ActionLog";
        
        public const string SystemWorkItemTroubleTicketAnalystCommentLog = "System.WorkItem.TroubleTicket.AnalystCommentLog";
        
        public const string SystemWorkItemTroubleTicketAuditCommentLog = "System.WorkItem.TroubleTicket.AuditCommentLog";
        
        public const string SystemWorkItemTroubleTicketSipNotificationLog = "System.WorkItem.TroubleTicket.SipNotificationLog";
        
        public const string SystemWorkItemTroubleTicketSmtpNotificationLog = "System.WorkItem.TroubleTicket.SmtpNotificationLog";
        
        public const string SystemWorkItemTroubleTicketUserCommentLog = "System.WorkItem.TroubleTicket.UserCommentLog";
    }
}

using System;
using System.Linq;
using Microsoft.Win32;
using Microsoft.EnterpriseManagement;
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;

namespace System.ServiceManager.Facade
{
    /// <summary>
    /// Every member is static and goes through one cached connection, so all callers in the process
    /// share the same server and the same cached settings.
    /// </summary>
    public class SCSMServer
    {
        #region System common classes

        /// <summary>
        /// These fields are static initializers, so they all run together the first time any member
        /// of CommonClasses is touched. They run in textual order, and each one asks the server for
        /// a management pack and a class. If any lookup throws, the runtime raises a
        /// TypeInitializationException. The whole nested class then stays unusable for the life of
        /// the process, including the fields that would have loaded.
        /// </summary>
        public static class CommonClasses
        {
            // Microsoft classes
            public static ManagementPackClass AdUserClass = GetWellKnownManagementPack(SystemManagementPack.Windows).GetClass("Microsoft.AD.User");

            // Activity classes
            public static ManagementPackClass IncidentClass = SystemWorkItemIncidentLibrary.GetClass("System.WorkItem.Incident");

            public static ManagementPackClass ManualActivityClass = SystemWorkItemActivityLibrary.GetClass("System.WorkItem.Activity.ManualActivity");

            public static ManagementPackClass ReviewActivityClass = SystemWorkItemActivityLibrary.GetClass("System.WorkItem.Activity.ReviewActivity");

            // Other classes
            public static ManagementPackClass ActionLogClass = SystemWorkItemLibrary.GetClass("System.WorkItem.TroubleTicket.ActionLog");

            public static ManagementPackClass FileAttachmentClass = SystemSupportingItemLibrary.GetClass("System.FileAttachment");

            public static ManagementPackClass NotificationEndpointClass = SystemNotificationsLibrary.GetClass("System.Notification.Endpoint");
        }

        #endregion System common classes

        #region System common TypeProjections

        /// <summary>
        /// As with CommonClasses, every projection here is fetched from the server on first access
        /// to any one of them. A failed lookup makes the whole nested class unusable until the
        /// process restarts. Each projection is identified only by its fixed ID, so a server that
        /// lacks one of them breaks all of them.
        /// </summary>
        public static class CommonTypeProjections
        {
            public static ManagementPackTypeProjection IncidentProjection = GetTypeProjection(new Guid("285CB0A2-F276-BCCB-563E-BB721DF7CDEC"));

            public static ManagementPackTypeProjection ChangeRequestProjection = GetTypeProjection(new Guid("674194D8-0246-7B90-D871-E1EA015B2EA7"));

            public static ManagementPackTypeProjection ManualActivityProjection = GetTypeProjection(new Guid("D651BF4A-9F5D-0374-3E91-EB91111865C3"));

            public static ManagementPackTypeProjection ReviewActivityProjection = GetTypeProjection(new Guid("125D26E0-03C7-ADB5-7E4B-77F75ADC9270"));

            public static ManagementPackTypeProjection SystemUserPreferencesProjection = GetTypeProjection(new Guid("490AB845-B14C-1D91-C39F-BB9E8A350933"));
        }

        #endregion System common TypeProjections

        /// <summary>
        /// This stays null until the IncidentSettings getter first succeeds, and it is never
        /// cleared afterwards.
        /// </summary>
        private static IncidentSettings incidentSettings;

        private static ActivitySettings activitySettings;

        private static ChangeManagementSettings changeManagementSettings;

        /// <summary>
        /// This is the one shared connection for the whole process. It is created by
        /// CurrentManagementGroup and never replaced; Reconnect reuses the same instance.
        /// </summary>
        private static EnterpriseManagementGroup emg;

        /// <summary>
        /// Returns an EnterpriseManagementGroup for the current actively connected SCSM instance
        /// </summary>
        /// <returns>An EnterpriseManagementGroup for the connected server</returns>
        public static EnterpriseManagementGroup CurrentManagementGroup()
        {
            // This is the per-user key where the console keeps the server it last connected to.
            // The facade therefore targets whatever server the current Windows user's console
            // points at.
            var key = "HKEY_CURRENT_USER\\Software\\Microsoft\\System Center\\2010\\Service Manager\\Console\\User Settings";
            var value = "localhost";
            // The first call connects, and every later call returns that same group for the rest
            // of the process, so a changed registry value is not picked up. Registry.GetValue
            // returns null when the key itself is missing and the default when only the value is
            // missing; the ?? covers the first case, so both fall back to "localhost".
            return emg ?? (emg = new EnterpriseManagementGroup((Registry.GetValue(key, "SDKServiceMachine", value) ?? value).ToString()));
        }

        /// <summary>
        /// Returns the default SYSTEM Management PAck
        /// </summary>
        /// <returns>A SYSTEM Management Pack</returns>
        public static ManagementPack GetSystemManagementPack()
        {
            // The System pack is found through the library's well-known pack enum rather than
            // through a GUID from ManagementPackIds.
            return GetWellKnownManagementPack(SystemManagementPack.System);
        }

        /// <summary>
        /// Returns a Management Pack with a specified guid
        /// </summary>
        /// <param name="guid"> The specified GUID</param>
        /// <returns>A Management Pack</returns>
        public static ManagementPack GetManagementPack(Guid guid)
        {
            // There is no caching here. Every call, including each read of the ServiceManager* and
            // System* properties below, asks the server's management pack collection again.
            return CurrentManagementGroup().ManagementPacks.GetManagementPack(guid);
        }

        /// <summary>
        /// This finds a template by its internal name. The result can be passed to the template
        /// overloads of GetCreatableEnterpriseManagementObject.
        /// </summary>
        public static ManagementPackObjectTemplate GetTemplateFromName(string templateName)
        {
            // The name is inserted between single quotes exactly as given. The criteria therefore
            // compare against the template's Name, not its display name.
            ManagementPackObjectTemplateCriteria criteria = new ManagementPackObjectTemplateCriteria(string.Format("Name = '{0}'", templateName));
            var templates = CurrentManagementGroup().Templates.GetObjectTemplates(criteria);
            // If several templates share the name, the first one returned by the server is used.
            // If none is found, the method throws instead of returning null.
            ManagementPackObjectTemplate template = templates.FirstOrDefault();
            if (template == null)
            {
                throw new InvalidOperationException(string.Format("Template '{0}' not found", templateName));
            }

            return template;
        }

        /// <summary>
        /// This returns the first object of the class that matches the criteria. It throws
        /// InvalidOperationException when nothing matches, so callers never receive null.
        /// </summary>
        private static EnterpriseManagementObject GetEnterpriseManagementObject(string criteriaString, ManagementPackClass managementPackClass)
        {
            EnterpriseManagementObjectCriteria criteria = new EnterpriseManagementObjectCriteria(criteriaString, managementPackClass);
            var objReader = CurrentManagementGroup().EntityObjects.GetObjectReader<EnterpriseManagementObject>(criteria, ObjectQueryOptions.Default);
            EnterpriseManagementObject enterpriseManagementObject = objReader.FirstOrDefault();
            if (enterpriseManagementObject == null)
            {
                throw new InvalidOperationException("Could not retrieve Default Incident Settings");
            }

            return enterpriseManagementObject;
        }

        public static ManagementPackTypeProjection GetTypeProjection(Guid typeProjectionId)
        {
            // This looks up a projection by ID. CommonTypeProjections calls it for each of its
            // fields during static initialization.
            return CurrentManagementGroup().EntityTypes.GetTypeProjection(typeProjectionId);
        }

        #region Service Manager Activity Management

        /// <summary>
        /// Returns the Activity Settings Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for Activity Management</returns>
        public static ManagementPack ServiceManagerActivityManagementLibrary
        {
            get
            {
                // Each read performs a fresh lookup and returns a pack instance that the caller
                // owns. GetActivitySettings disposes the instance it receives.
                return GetManagementPack(ManagementPackIds.ServiceManagerActivityManagementLibraryID);
            }
        }

        /// <summary>
        /// This reads the single global activity settings object. "DisplayName IS NOT NULL" is used
        /// only to match every instance of the settings class, and the first result is taken.
        /// ToString on a property whose Value is null throws, which aborts the load before
        /// activitySettings is assigned.
        /// </summary>
        private static void GetActivitySettings()
        {
            using (var activityManagement = ServiceManagerActivityManagementLibrary)
            {
                // This reads the property a second time, so the class comes from a separate pack
                // instance and not from the one held by the using statement.
                var activitySettingsClass = ServiceManagerActivityManagementLibrary.GetClass("System.GlobalSetting.ActivitySettings");
                var activityEmo = GetEnterpriseManagementObject("DisplayName IS NOT NULL", activitySettingsClass);
                activitySettings = new ActivitySettings
                {
                    ManualActivityIDPrefix =
                        activityEmo[null, "SystemWorkItemActivityManualActivityIdPrefix"].Value.ToString(),
                    ReviewActivityIDPrefix =
                        activityEmo[null, "SystemWorkItemActivityReviewActivityIdPrefix"].Value.ToString()
                };
            }
        }

        #endregion Service Manager Activity Management

        #region Service Manager Change Management

        public static ManagementPack ServiceManagerChangeManagementLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerChangeManagementLibraryID);
            }
        }

        /// <summary>
        /// This reads the global change settings object the same way. Convert.ToInt32 turns a null
        /// Value into 0, so an unset limit reads as 0 rather than failing. A non-numeric or
        /// out-of-range value throws instead, for example 3000000000 overflows Int32.
        /// </summary>
        private static void GetChangeManagementSettings()
        {
            using (var changeManagement = ServiceManagerChangeManagementLibrary)
            {
                // As in GetActivitySettings, this second property read fetches another pack
                // instance, separate from the one the using statement disposes.
                var changeSettingsClass = ServiceManagerChangeManagementLibrary.GetClass("System.GlobalSetting.ChangeSettings");
                var changeEmo = GetEnterpriseManagementObject("DisplayName IS NOT NULL", changeSettingsClass);
                changeManagementSettings = new ChangeManagementSettings
                {
                    ChangeRequestIDPrefix =
                        changeEmo[null, "SystemWorkItemChangeRequestIdPrefix"].Value.ToString(),
                    MaxFileAttachmentsCount =
                        Convert.ToInt32(changeEmo[null, "MaxFileAttachmentsCount"].Value),
                    MaxFileAttachmentSizeKB =
                        Convert.ToInt32(changeEmo[null, "MaxFileAttachmentSizeinKB"].Value)
                };
            }
        }

        #endregion Service Manager Change Management

        /// <summary>
        /// Gets an ObjectReader from the EntityObjects object for the current connected instance
        /// </summary>
        /// <param name="criteria"> The criteria to search for</param>
        /// <param name="options"> The query options</param>
        /// <returns>ObjectReader</returns>
        public static IObjectReader<EnterpriseManagementObject> GetObjectReader(EnterpriseManagementObjectCriteria criteria, ObjectQueryOptions options)
        {
            // This passes the given options straight through. Unlike
            // GetEnterpriseManagementObject, it does not throw when nothing matches, and the
            // reader may simply be empty.
            return CurrentManagementGroup().EntityObjects.GetObjectReader<EnterpriseManagementObject>(criteria, options);
        }

        /// <summary>
        /// This is the projection counterpart of GetObjectReader. GetReviewActivity and
        /// GetManualActivity use it and take only the first result.
        /// </summary>
        public static IObjectProjectionReader<EnterpriseManagementObject> GetObjectProjectionReader(ObjectProjectionCriteria criteria, ObjectQueryOptions options)
        {
            return CurrentManagementGroup().EntityObjects.GetObjectProjectionReader<EnterpriseManagementObject>(criteria, options);
        }

        #region Service Manager Incident Management

        /// <summary>
        /// The incident settings are read from the Incident Management library rather than from the
        /// work item library. The criteria again match any instance with a display name, and the
        /// first one found is used.
        /// </summary>
        private static void GetIncidentSettings()
        {
            // The pack is disposed when the block ends. Only plain values are copied out into
            // IncidentSettings, so nothing that outlives the block refers to the pack.
            using (var incidentManagementLibrary = GetManagementPack(ManagementPackIds.ServiceManagerIncidentManagementLibraryID))
            {
                var incidentSettingsClass = incidentManagementLibrary.GetClass("System.WorkItem.Incident.GeneralSetting");
                EnterpriseManagementObjectCriteria criteria = new EnterpriseManagementObjectCriteria("DisplayName IS NOT NULL", incidentSettingsClass);
                var objReader = GetObjectReader(criteria, ObjectQueryOptions.Default);
                EnterpriseManagementObject enterpriseManagementObject = objReader.FirstOrDefault();
                if (enterpriseManagementObject == null)
                {
                    throw new InvalidOperationException("Could not retrieve Default Incident Settings");
                }
                // The new object is assigned to the static field before its properties are filled
                // in. If one of the following conversions throws, incidentSettings is left
                // non-null but only partly filled. In that case the IncidentSettings getter will
                // not retry the load.
                incidentSettings = new IncidentSettings();
                // Convert.ToInt32 maps a null Value to 0, so an unset limit reads as 0.
                // Non-numeric text or a value outside Int32 throws.
                incidentSettings.MaxAttachments = Convert.ToInt32(enterpriseManagementObject[null, "MaxAttachments"].Value);
                incidentSettings.MaxAttachmentSize = Convert.ToInt32(enterpriseManagementObject[null, "MaxAttachmentSize"].Value);
                // Unlike the numeric settings, a missing prefix throws here instead of defaulting.
                incidentSettings.PrefixForIdentifier = enterpriseManagementObject[null, "PrefixForId"].Value.ToString();
                // The unit is kept as the raw integer the server stores. It is not mapped to a
                // time span here, so DataRetentionTime only makes sense together with this value.
                incidentSettings.DataRetentionTimeUnit = Convert.ToInt32(enterpriseManagementObject[null, "DataRetentionTimeUnit"].Value);
                incidentSettings.DataRetentionTime = Convert.ToInt32(enterpriseManagementObject[null, "DataRetentionTime"].Value);
            }
        }

        /// <summary>
        /// Each call builds a new projection for the Incident class; nothing is read from the
        /// server. Touching CommonClasses here triggers its one-time load of all classes.
        /// </summary>
        public static EnterpriseManagementObjectProjection GetIncidentProjection()
        {
            return new EnterpriseManagementObjectProjection(CurrentManagementGroup(), CommonClasses.IncidentClass);
        }

        #endregion Service Manager Incident Management

        #region Activity

        #region Manual Activity

        /// <summary>
        /// Creates and Enterprise Management ObjectProjection for a ManualActivity
        /// </summary>
        /// <returns> A ManagementObjectProjection</returns>
        public static EnterpriseManagementObjectProjection GetManualActivityProjection()
        {
            // This builds a new projection for the manual activity class on every call. The first
            // call loads all of CommonClasses.
            return new EnterpriseManagementObjectProjection(CurrentManagementGroup(), CommonClasses.ManualActivityClass);
        }

        #endregion Manual Activity

        #region Review Activity

        /// <summary>
        /// Creates and Enterprise Management ObjectProjection for a ReviewActivity
        /// </summary>
        /// <returns> A ManagementObjectProjection</returns>
        public static EnterpriseManagementObjectProjection GetReviewActivityProjection()
        {
            // This builds a new projection for the review activity class on every call. The first
            // call loads all of CommonClasses.
            return new EnterpriseManagementObjectProjection(CurrentManagementGroup(), CommonClasses.ReviewActivityClass);
        }

        #endregion Review Activity

        #endregion Activity

        /// <summary>
        /// Gets the ManagementPack for a well known ManagementPack
        /// </summary>
        /// <param name="systemManagementPack">The WellKnownManagementPack</param>
        /// <returns> An ManagementPack object</returns>
        public static ManagementPack GetWellKnownManagementPack(SystemManagementPack systemManagementPack)
        {
                // Like the ID-based lookups, this goes to the server on every call and nothing is
                // cached.
                return CurrentManagementGroup().ManagementPacks.GetManagementPack(systemManagementPack);
        }

        public static IncidentSettings IncidentSettings
        {
            get
            {
                // The settings load lazily on first read. If the load throws, the exception
                // escapes before the field is assigned, so the field stays null and the next read
                // tries again. Once loaded, the values are never refreshed, even after Reconnect.
                if (ReferenceEquals(incidentSettings, null)) GetIncidentSettings();
                return incidentSettings;
            }
        }

        public static ActivitySettings ActivitySettings
        {
            get
            {
                // This is the same lazy pattern as IncidentSettings. A failed read of the prefixes
                // leaves activitySettings null, and the next access queries the server again.
                if (ReferenceEquals(activitySettings, null)) GetActivitySettings();
                return activitySettings;
            }
        }

        public static ChangeManagementSettings ChangeManagementSettings
        {
            get
            {
                // This is the same lazy pattern. If a prefix or limit cannot be read or converted,
                // changeManagementSettings stays null and the next access retries.
                if (ReferenceEquals(changeManagementSettings, null)) GetChangeManagementSettings();
                return changeManagementSettings;
            }
        }

        /// <summary>
        /// Reconnects to the current SCSM Server
        /// </summary>
        public static void Reconnect()
        {
            // This reconnects the existing cached group rather than creating a new one. The server
            // name read from the registry at the first connection is kept. The cached settings
            // objects are not reloaded.
            CurrentManagementGroup().Reconnect();
        }

        /// <summary>
        /// Checks if the current instance is connected
        /// </summary>
        /// <returns> A bool. True is is connected. Otherwise false</returns>
        public static bool IsConnected
        {
            get
            {
                // Because this goes through CurrentManagementGroup, reading IsConnected before any
                // other call creates the connection first.
                return CurrentManagementGroup().IsConnected;
            }
        }

        /// <summary>
        /// Returns a relationship class based on its GUID
        /// </summary>
        /// <param name="id">A Guid</param>
        /// <returns>A ManagementPackRelationship</returns>
        public static ManagementPackRelationship GetRelationshipClass(Guid id)
        {
            return CurrentManagementGroup().EntityTypes.GetRelationshipClass(id);
        }

        /// <summary>
        /// Gets a relationship class by a fully qualified class name and management pack
        /// </summary>
        /// <param name="typeName"> The Fully Qualified Name of the relationship <example>WorkItemMP!System.WorkItemRelatesToConfigItem</example></param>
        /// <param name="managementPack">The management pack location</param>
        /// <returns> A ManagementPackRelationship </returns>
        public static ManagementPackRelationship GetRelationshipClass(string typeName, ManagementPack managementPack)
        {
            return CurrentManagementGroup().EntityTypes.GetRelationshipClass(typeName, managementPack);
        }

        /// <summary>
        /// Gets a relationship by a SystemRelationship enum
        /// </summary>
        /// <param name="relationship">The SystemRelationship enum of the realtionship</param>
        /// <returns> A ManagementPackRelationship</returns>
        public static ManagementPackRelationship GetRelationshipClass(SystemRelationship relationship)
        {
            return CurrentManagementGroup().EntityTypes.GetRelationshipClass(relationship);
        }

        /// <summary>
        /// Creates a CreatableEnterpriseMAnagementObject which can then be committed to create a new Object
        /// </summary>
        /// <param name="typeToCreate"> The type to create a new class for</param>
        /// <returns> A CreatableEnterpriseManagementObject</returns>
        public static CreatableEnterpriseManagementObject GetCreatableEnterpriseManagementObject(ManagementPackClass typeToCreate)
        {
            // The object is created only in memory against the shared group. It has to be
            // committed before it exists on the server.
            return new CreatableEnterpriseManagementObject(CurrentManagementGroup(), typeToCreate);
        }

        /// <summary>
        /// Creates a CreatableEnterpriseMAnagementObject which can then be committed to create a new Object
        /// </summary>
        /// <param name="managementPackObjectTemplate"> An ManagementPackObjectTemplate</param>
        /// <returns> A CreatableEnterpriseManagementObject</returns>
        public static CreatableEnterpriseManagementObject GetCreatableEnterpriseManagementObject(ManagementPackObjectTemplate managementPackObjectTemplate)
        {
            return new CreatableEnterpriseManagementObject(CurrentManagementGroup(), managementPackObjectTemplate);
        }

        /// <summary>
        /// Creates a CreatableEnterpriseMAnagementObject which can then be committed to create a new Object
        /// </summary>
        /// <param name="managementPackObjectTemplate"> An ManagementPackObjectTemplate</param>
        /// <param name="callback"> An ObjectTemplateCallback</param>
        /// <returns> A CreatableEnterpriseManagementObject</returns>
        public static CreatableEnterpriseManagementObject GetCreatableEnterpriseManagementObject(ManagementPackObjectTemplate managementPackObjectTemplate, ObjectTemplateCallback callback)
        {
            // The callback is handed to the library together with the template. It is invoked by
            // the library and not by this class.
            return new CreatableEnterpriseManagementObject(CurrentManagementGroup(), managementPackObjectTemplate, callback);
        }

        #region Service Manager Configuration Management

        /// <summary>
        /// Returns the ConfigurationManagement Configruation Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ConfigurationManagement</returns>
        public static ManagementPack ServiceManagerConfigurationManagementConfiguration
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerConfigurationManagementConfigurationID);
            }
        }

        /// <summary>
        /// Returns the ConfigurationManagement Help Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ConfigurationManagement</returns>
        public static ManagementPack ServiceManagerConfigurationManagementHelp
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerConfigurationManagementHelpID);
            }
        }

        /// <summary>
        /// Returns the ConfigurationManagement Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ConfigurationManagement</returns>
        public static ManagementPack ServiceManagerConfigurationManagementLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerConfigurationManagementLibraryID);
            }
        }

        /// <summary>
        /// Returns the ConfigurationManagement Reporting Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ConfigurationManagement</returns>
        public static ManagementPack ServiceManagerConfigurationManagementReportLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerConfigurationManagementReportLibraryID);
            }
        }

        #endregion Service Manager Configuration  Management

        #region Service Manager Core

        /// <summary>
        /// Returns the CoreManagement Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for CoreManagement</returns>
        public static ManagementPack ServiceManagerCoreLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerCoreLibraryID);
            }
        }

        #endregion Service Manager Core

        #region Service Manager Datawarehouse

        /// <summary>
        /// Returns the Datawarehouse Help Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for Datawarehouse</returns>
        public static ManagementPack ServiceManagerDatawarehouseHelp
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerDatawarehouseHelpID);
            }
        }

        /// <summary>
        /// Returns the Datawarehouse Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for Datawarehouse</returns>
        public static ManagementPack ServiceManagerDatawarehouseLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerDatawarehouseLibraryID);
            }
        }

        #endregion Service Manager Datawarehouse

        #region Service Manager Grooming

        /// <summary>
        /// Returns the Grooming Configuration Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for Configruation</returns>
        public static ManagementPack ServiceManagerGroomingConfiguration
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerGroomingConfigurationID);
            }
        }

        #endregion Service Manager Grooming

        #region Service Manager Inbound Email Management

        /// <summary>
        /// Returns the InboundEmailManagement Configuration Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for InboundEmailManagement</returns>
        public static ManagementPack ServiceManagerInboundEmailConfiguration
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerInboundEmailConfigurationID);
            }
        }

        /// <summary>
        /// Returns the InboundEmailManagement Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for InboundEmailManagement</returns>
        public static ManagementPack ServiceManagerInboundEmailLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerInboundEmailLibraryID);
            }
        }

        #endregion Service Manager Inbound Email Management

        #region

        /// <summary>
        /// This returns null when no review activity has the given Id, because FirstOrDefault is
        /// used on the reader. Reading CommonTypeProjections here triggers the load of every
        /// projection in that class on the first call.
        /// </summary>
        public static EnterpriseManagementObjectProjection GetReviewActivity(string id)
        {
            CriteriaBuilder cb = new CriteriaBuilder();
            cb.AddReferences("System.WorkItem.Activity.Library", "WorkItemMP");
            // The "WorkItemMP" prefix in this path must match the alias registered on the line
            // above. Change the two together.
            string propertyPath = "$Target/Property[Type='WorkItemMP!System.WorkItem.Activity.ReviewActivity']/Id$";
            ObjectProjectionCriteria criteria = cb.CreateSimpleCriteria(SCSMServer.CommonTypeProjections.ReviewActivityProjection, propertyPath, id);
            return GetObjectProjectionReader(criteria, ObjectQueryOptions.Default).FirstOrDefault();
        }

        #endregion

        #region

        /// <summary>
        /// This returns null when no manual activity has the given Id. The first call also loads
        /// all of CommonTypeProjections.
        /// </summary>
        public static EnterpriseManagementObjectProjection GetManualActivity(string id)
        {
            CriteriaBuilder cb = new CriteriaBuilder();
            cb.AddReferences("System.WorkItem.Activity.Library", "WorkItemMP");
            // The "WorkItemMP" prefix refers to the alias added just above, and the two must stay
            // in step.
            string propertyPath = "$Target/Property[Type='WorkItemMP!System.WorkItem.Activity.ManualActivity']/Id$";
            ObjectProjectionCriteria criteria = cb.CreateSimpleCriteria(SCSMServer.CommonTypeProjections.ManualActivityProjection, propertyPath, id);
            return GetObjectProjectionReader(criteria, ObjectQueryOptions.Default).FirstOrDefault();
        }

        #endregion

        #region Service Manager Activity Management

        /// <summary>
        /// Returns the ActivityManagement Configruation Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ActivityManagement</returns>
        public static ManagementPack ServiceManagerActivityManagementConfiguration
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerActivityManagementConfigurationID);
            }
        }

        /// <summary>
        /// Returns the ActivityManagement Help Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ActivityManagement</returns>
        public static ManagementPack ServiceManagerActivityManagementHelp
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerActivityManagementHelpID);
            }
        }

        /// <summary>
        /// Returns the ActivityManagement Datawarehouse Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ActivityManagement</returns>
        public static ManagementPack ServiceManagerActivityManagementLibraryDatawarehouse
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerActivityManagementLibraryDatawarehouseID);
            }
        }

        /// <summary>
        /// Returns the ActivityManagement Reporting Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ActivityManagement</returns>
        public static ManagementPack ServiceManagerActivityManagementReportLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerActivityManagementReportLibraryID);
            }
        }

        #endregion Service Manager Activity Management

        #region Service Manager Administrative Overrides

        /// <summary>
        /// Returns the AdministrativeOverrides Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for AdministrativeOverrides</returns>
        public static ManagementPack ServiceManagerAdministrativeOverrides
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerAdministrativeOverridesID);
            }
        }

        #endregion Service Manager Administrative Overrides

        #region Service Manager Change Management

        /// <summary>
        /// Returns the ChangeManagement Configuration Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ChangeManagement</returns>
        public static ManagementPack ServiceManagerChangeManagementConfiguration
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerChangeManagementConfigurationID);
            }
        }

        /// <summary>
        /// Returns the ChangeManagement Help Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ChangeManagement</returns>
        public static ManagementPack ServiceManagerChangeManagementHelp
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerChangeManagementHelpID);
            }
        }

        /// <summary>
        /// Returns the ChangeManagement Datawarehouse Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ChangeManagement</returns>
        public static ManagementPack ServiceManagerChangeManagementLibraryDatawarehouse
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerChangeManagementLibraryDatawarehouseID);
            }
        }

        /// <summary>
        /// Returns the ChangeManagement Reporting Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ChangeManagement</returns>
        public static ManagementPack ServiceManagerChangeManagementReportLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerChangeManagementReportLibraryID);
            }
        }

        #endregion Service Manager Change Management

        #region Service Manager Common

        /// <summary>
        /// Returns the CommonReporting Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for CommonReporting</returns>
        public static ManagementPack ServiceManagerCommonReportLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerCommonReportLibraryID);
            }
        }

        /// <summary>
        /// Returns the Common WorkItem Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for Common</returns>
        public static ManagementPack ServiceManagerWorkItemLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerWorkItemLibraryID);
            }
        }

        #endregion Service Manager Common

        #region Service Manger Incident Management

        /// <summary>
        /// Returns the IncidentManagement Configruation Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for IncidentManagement</returns>
        public static ManagementPack ServiceManagerIncidentManagementConfiguration
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerIncidentManagementConfigurationID);
            }
        }

        /// <summary>
        /// Returns the IncidentManagement Help Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for IncidentManagement</returns>
        public static ManagementPack ServiceManagerIncidentManagementHelp
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerIncidentManagementHelpID);
            }
        }

        /// <summary>
        /// Returns the IncidentManagement Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for IncidentManagement</returns>
        public static ManagementPack ServiceManagerIncidentManagementLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerIncidentManagementLibraryID);
            }
        }

        /// <summary>
        /// Returns the IncidentManagement Datawarehouse Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for IncidentManagement</returns>
        public static ManagementPack ServiceManagerIncidentManagementLibraryDatawarehouse
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerIncidentManagementLibraryDatawarehouseID);
            }
        }

        /// <summary>
        /// Returns the IncidentManagement Reporting Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for IncidentManagement</returns>
        public static ManagementPack ServiceManagerIncidentManagementReportLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerIncidentManagementReportLibraryID);
            }
        }

        #endregion Service Manger Incident Management

        #region Service Manager Knowledge Management

        /// <summary>
        /// Returns the KnowledgeManagement Configruation Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for KnowledgeManagement</returns>
        public static ManagementPack ServiceManagerKnowledgeManagementConfiguration
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerKnowledgeManagementConfigurationID);
            }
        }

        /// <summary>
        /// Returns the KnowledgeManagement Help Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for KnowledgeManagement</returns>
        public static ManagementPack ServiceManagerKnowledgeManagementHelp
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerKnowledgeManagementHelpID);
            }
        }

        /// <summary>
        /// Returns the KnowledgeManagement Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for KnowledgeManagement</returns>
        public static ManagementPack ServiceManagerKnowledgeManagementLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerKnowledgeManagementLibraryID);
            }
        }

        #endregion Service Manager Knowledge Management

        #region Service Manager Linking Framework

        /// <summary>
        /// Returns the LinkingFramework Configruation Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for LinkingFramework</returns>
        public static ManagementPack ServiceManagerLinkingFrameworkConfiguration
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerLinkingFrameworkConfigurationID);
            }
        }

        /// <summary>
        /// Returns the LinkingFramework Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for LinkingFramework</returns>
        public static ManagementPack ServiceManagerLinkingFrameworkLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerLinkingFrameworkLibraryID);
            }
        }

        #endregion Service Manager Linking Framework

        #region Service Manager Problem Management

        /// <summary>
        /// Returns the ProblemManagement Configruation Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ProblemManagement</returns>
        public static ManagementPack ServiceManagerProblemManagementConfiguration
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerProblemManagementConfigurationID);
            }
        }

        /// <summary>
        /// Returns the ProblemManagement Help Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ProblemManagement</returns>
        public static ManagementPack ServiceManagerProblemManagementHelp
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerProblemManagementHelpID);
            }
        }

        /// <summary>
        /// Returns the ProblemManagement Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ProblemManagement</returns>
        public static ManagementPack ServiceManagerProblemManagementLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerProblemManagementLibraryID);
            }
        }

        /// <summary>
        /// Returns the ProblemManagement Datawarehouse Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ProblemManagement</returns>
        public static ManagementPack ServiceManagerProblemManagementLibraryDatawarehouse
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerProblemManagementLibraryDatawarehouseID);
            }
        }

        /// <summary>
        /// Returns the ProblemManagement Reporting Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ProblemManagement</returns>
        public static ManagementPack ServiceManagerProblemManagementReportLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerProblemManagementReportLibraryID);
            }
        }

        #endregion Service Manager Problem Management

        #region Service Manager Reporting

        /// <summary>
        /// Returns the Reporting Help Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for Reporting</returns>
        public static ManagementPack ServiceManagerReportingHelp
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerReportingHelpID);
            }
        }

        #endregion Service Manager Reporting

        #region Service Manager Service Maps

        /// <summary>
        /// Returns the ServiceMaps Configruation Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ServiceMaps</returns>
        public static ManagementPack ServiceManagerServiceMapsConfiguration
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerServiceMapsConfigurationID);
            }
        }

        /// <summary>
        /// Returns the ServiceMaps Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for ServiceMaps</returns>
        public static ManagementPack ServiceManagerServiceMapsLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerServiceMapsLibraryID);
            }
        }

        #endregion Service Manager Service Maps

        #region Service Manager Software Deployment

        /// <summary>
        /// Returns the SoftwareDeployment Configruation Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for SoftwareDeployment</returns>
        public static ManagementPack ServiceManagerSoftwareDeploymentConfigurations
        {
            get
            {
                return GetManagementPack(ManagementPackIds.ServiceManagerSoftwareDeploymentConfigurationsID);
            }
        }

        #endregion Service Manager Software Deployment

        #region System Administration Item Library

        /// <summary>
        /// Returns the System Administration Item Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemAdminItemLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemAdminItemLibraryID);
            }
        }

        #endregion System Administration Item Library

        #region System Application Log

        /// <summary>
        /// Returns the System Application Log Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemApplicationLogLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemApplicationLogLibraryID);
            }
        }

        #endregion System Application Log

        #region System Hardware

        /// <summary>
        /// Returns the System Hardware Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemHardwareLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemHardwareLibraryID);
            }
        }

        #endregion System Hardware

        #region System Health

        /// <summary>
        /// Returns the System Health Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemHealthLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemHealthLibraryID);
            }
        }

        #endregion System Health

        #region System Knowledge

        /// <summary>
        /// Returns the System Knowledge Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemKnowledgeLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemKnowledgeLibraryID);
            }
        }

        #endregion System Knowledge

        #region System Library

        /// <summary>
        /// Returns the System Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemLibraryID);
            }
        }

        #endregion System Library

        #region System Notifications

        /// <summary>
        /// Returns the System Notifications Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemNotificationsLibrary
        {
            get
            {
                // CommonClasses resolves the notification endpoint class from this pack.
                return GetManagementPack(ManagementPackIds.SystemNotificationsLibraryID);
            }
        }

        #endregion System Notifications

        #region System Performance

        /// <summary>
        /// Returns the System Performance Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemPerformanceLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemPerformanceLibraryID);
            }
        }

        #endregion System Performance

        #region System Policy Item

        /// <summary>
        /// Returns the System Policy Item Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemPolicyItemLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemPolicyItemLibraryID);
            }
        }

        #endregion System Policy Item

        #region System Snmp

        /// <summary>
        /// Returns the System Snmp Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemSnmpLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemSnmpLibraryID);
            }
        }

        #endregion System Snmp

        #region System Software

        /// <summary>
        /// Returns the System Software Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemSoftwareLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemSoftwareLibraryID);
            }
        }

        #endregion System Software

        #region System Supporting Item

        /// <summary>
        /// Returns the System Supporting Item Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemSupportingItemLibrary
        {
            get
            {
                // CommonClasses resolves the file attachment class from this pack.
                return GetManagementPack(ManagementPackIds.SystemSupportingItemLibraryID);
            }
        }

        #endregion System Supporting Item

        #region System Work Item Incident Library

        /// <summary>
        /// Returns the System Work Item Incident Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemWorkItemIncidentLibrary
        {
            get
            {
                // CommonClasses reads this during its static initialization to resolve the
                // Incident class. A failure here makes every CommonClasses field unusable.
                return GetManagementPack(ManagementPackIds.SystemWorkItemIncidentLibraryID);
            }
        }

        #endregion System Work Item Incident Library

        #region System Work Item Library

        /// <summary>
        /// Returns the System Work Item Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemWorkItemLibrary
        {
            get
            {
                // CommonClasses resolves the action log class from this pack.
                return GetManagementPack(ManagementPackIds.SystemWorkItemLibraryID);
            }
        }

        #endregion System Work Item Library

        #region System Work Item Activity Library

        /// <summary>
        /// Returns the System Work Item Activity Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemWorkItemActivityLibrary
        {
            get
            {
                // CommonClasses resolves both the manual and review activity classes from this
                // pack at initialization.
                return GetManagementPack(ManagementPackIds.SystemWorkItemActivityLibraryID);
            }
        }

        #endregion System Work Item Activity Library

        #region System Work Item Change Request Library

        /// <summary>
        /// Returns the System Work Item Change Request Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemWorkItemChangeRequestLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemWorkItemChangeRequestLibraryID);
            }
        }

        #endregion System Work Item Change Request Library

        #region System Work Item Problem Library

        /// <summary>
        /// Returns the System Work Item Problem Library Management Pack
        /// </summary>
        /// <returns>An ManagementPack object for System</returns>
        public static ManagementPack SystemWorkItemProblemLibrary
        {
            get
            {
                return GetManagementPack(ManagementPackIds.SystemWorkItemProblemLibraryID);
            }
        }

        #endregion System Work Item Problem Library
    }
}

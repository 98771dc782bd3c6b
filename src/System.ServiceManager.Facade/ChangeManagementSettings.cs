/*
 * Carries change management settings as plain read-write properties with no validation, so strings
 * start null and counts start zero.
 */
using System.ServiceManager;
using System.ComponentModel;
using System.Collections.Concurrent;

namespace System.ServiceManager.Facade
{
    public class ChangeManagementSettings
    {
        public string ChangeRequestIDPrefix { get; set; }

        public int MaxFileAttachmentsCount { get; set; }

        public int MaxFileAttachmentSizeKB { get; set; }

        public string DisplayName { get; set; }
    }    
}

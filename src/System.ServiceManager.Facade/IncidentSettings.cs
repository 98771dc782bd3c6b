/*
 * Holds incident configuration as twelve private fields, each exposed through a public property
 * whose getter returns the field and whose setter stores the given value unchanged, with no
 * checks, events or links between members.
 */
using System.ComponentModel;

using System.Xml.Serialization;

namespace System.ServiceManager.Facade
{
    /// <summary>
    /// No constructor is declared, so the implicit parameterless one is used, and until set the
    /// string properties read as null and the integer properties as zero.
    /// </summary>
    public class IncidentSettings
    {

        private string prefixForIdentifierField;

        private int maxAttachmentsField;

        /// <summary>
        /// Stored separately from the maximum; neither setter compares the two, so setting a
        /// minimum of 5 and a maximum of 1 keeps both values exactly as set.
        /// </summary>
        private int priorityMinValueField;

        private int priorityMaxValueField;

        /// <summary>
        /// Kept as a raw integer apart from the unit field; this class neither combines the pair
        /// nor attaches meaning to either number.
        /// </summary>
        private int dataRetentionTimeField;

        private int dataRetentionTimeUnitField;

        /// <summary>
        /// Held as a plain string, not as a Uri, so the setter accepts any text, including null or
        /// empty, without parsing it.
        /// </summary>
        private string operationsManagerWebConsoleURLField;

        /// <summary>
        /// Like MaxAttachments, accepted as given, since the setter performs no range check, so
        /// zero or negative values are stored unchanged.
        /// </summary>
        private int maxAttachmentSizeField;

        /// <summary>
        /// An opaque string; this class does not parse or check its contents, and null or empty
        /// text is stored as is.
        /// </summary>
        private string priorityMatrixField;

        /// <summary>
        /// An opaque string handled the same way as PriorityMatrix, stored without parsing or
        /// checking its contents.
        /// </summary>
        private string resolutionMappingsField;

        private string defaultSupportGroupField;

        private string displayNameField;
        
        public string PrefixForIdentifier
        {
            get
            {
                return this.prefixForIdentifierField;
            }
            set
            {
                this.prefixForIdentifierField = value;
            }
        }
        
        public int MaxAttachments
        {
            get
            {
                return this.maxAttachmentsField;
            }
            set
            {
                this.maxAttachmentsField = value;
            }
        }
        
        public int PriorityMinValue
        {
            get
            {
                return this.priorityMinValueField;
            }
            set
            {
                this.priorityMinValueField = value;
            }
        }
        
        public int PriorityMaxValue
        {
            get
            {
                return this.priorityMaxValueField;
            }
            set
            {
                this.priorityMaxValueField = value;
            }
        }
        
        public int DataRetentionTime
        {
            get
            {
                return this.dataRetentionTimeField;
            }
            set
            {
                this.dataRetentionTimeField = value;
            }
        }
        
        public int DataRetentionTimeUnit
        {
            get
            {
                return this.dataRetentionTimeUnitField;
            }
            set
            {
                this.dataRetentionTimeUnitField = value;
            }
        }
        
        public string OperationsManagerWebConsoleURL
        {
            get
            {
                return this.operationsManagerWebConsoleURLField;
            }
            set
            {
                this.operationsManagerWebConsoleURLField = value;
            }
        }
        
        public int MaxAttachmentSize
        {
            get
            {
                return this.maxAttachmentSizeField;
            }
            set
            {
                this.maxAttachmentSizeField = value;
            }
        }
        
        public string PriorityMatrix
        {
            get
            {
                return this.priorityMatrixField;
            }
            set
            {
                this.priorityMatrixField = value;
            }
        }
        
        public string ResolutionMappings
        {
            get
            {
                return this.resolutionMappingsField;
            }
            set
            {
                this.resolutionMappingsField = value;
            }
        }
        
        public string DefaultSupportGroup
        {
            get
            {
                return this.defaultSupportGroupField;
            }
            set
            {
                this.defaultSupportGroupField = value;
            }
        }
        
        public string DisplayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                this.displayNameField = value;
            }
        }
    }
}

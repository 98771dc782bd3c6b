namespace System.ServiceManager.Facade {
    public class IncidentSettings {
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
}

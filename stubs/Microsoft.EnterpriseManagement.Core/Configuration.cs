// Stand-in for the System Center Service Manager SDK (Microsoft.EnterpriseManagement.Core) and its
// management server, in memory; see README.md. The catalogue's types: what ManagementPacks.xml holds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.EnterpriseManagement.Common;

namespace Microsoft.EnterpriseManagement.Configuration
{
    public enum SystemManagementPack
    {
        System,
        Windows
    }

    public enum SystemRelationship
    {
        UserHasPreference
    }

    public class ManagementPack : IDisposable
    {
        internal ManagementPack(XElement element)
        {
            Id = new Guid((string)element.Attribute("Id"));
            Name = (string)element.Attribute("Name");
            WellKnown = (string)element.Attribute("SystemManagementPack");
            Classes = element.Elements("Class").Select(e => new ManagementPackClass((string)e.Attribute("Name"))).ToList();
            Relationships = element.Elements("Relationship").Select(e => new ManagementPackRelationship(e)).ToList();
        }

        public Guid Id { get; private set; }

        public string Name { get; private set; }

        internal string WellKnown { get; private set; }

        internal List<ManagementPackClass> Classes { get; private set; }

        internal List<ManagementPackRelationship> Relationships { get; private set; }

        internal List<ManagementPackTypeProjection> TypeProjections { get; set; }

        internal List<ManagementPackObjectTemplate> Templates { get; set; }

        public ManagementPackClass GetClass(string name)
        {
            return Find(Classes.FirstOrDefault(c => c.Name == name), "Class", name);
        }

        internal ManagementPackRelationship GetRelationship(string name)
        {
            return Find(Relationships.FirstOrDefault(r => r.Name == name), "Relationship", name);
        }

        private T Find<T>(T found, string kind, string name) where T : class
        {
            if (found == null)
            {
                throw new KeyNotFoundException(string.Format("{0} '{1}' not found in management pack '{2}'", kind, name, Name));
            }

            return found;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementPackClass
    {
        internal ManagementPackClass(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class ManagementPackRelationship
    {
        internal ManagementPackRelationship(XElement element)
        {
            Id = new Guid((string)element.Attribute("Id"));
            Name = (string)element.Attribute("Name");
            WellKnown = (string)element.Attribute("SystemRelationship");
        }

        public Guid Id { get; private set; }

        public string Name { get; private set; }

        internal string WellKnown { get; private set; }
    }

    public class ManagementPackTypeProjection
    {
        internal ManagementPackTypeProjection(Guid id, ManagementPackClass targetType, List<ManagementPackRelationship> components)
        {
            Id = id;
            TargetType = targetType;
            Components = components;
        }

        public Guid Id { get; private set; }

        internal ManagementPackClass TargetType { get; private set; }

        internal List<ManagementPackRelationship> Components { get; private set; }
    }

    public class ManagementPackObjectTemplate
    {
        internal ManagementPackObjectTemplate(string name, ManagementPackClass typeId, Dictionary<string, string> values)
        {
            Name = name;
            TypeId = typeId;
            Values = values;
        }

        public string Name { get; private set; }

        internal ManagementPackClass TypeId { get; private set; }

        internal Dictionary<string, string> Values { get; private set; }
    }

    public class ManagementPackObjectTemplateCriteria
    {
        /// <summary>
        /// Template criteria here see only the Name property, and any other property reads as null,
        /// whereas the SDK can filter templates on other element properties such as DisplayName or
        /// Id.
        /// </summary>
        public ManagementPackObjectTemplateCriteria(string criteria)
        {
            Condition = new PropertyCondition(criteria);
        }

        internal PropertyCondition Condition { get; private set; }
    }
}

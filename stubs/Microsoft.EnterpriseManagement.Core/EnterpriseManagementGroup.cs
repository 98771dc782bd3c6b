// Stand-in for the System Center Service Manager SDK (Microsoft.EnterpriseManagement.Core) and its
// management server, in memory; see README.md. The management group: its catalogue and the objects saved in it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;

namespace Microsoft.EnterpriseManagement
{
    public class EnterpriseManagementGroup
    {
        /// <summary>
        /// A management group in memory; it holds the catalogue of ManagementPacks.xml whatever the server's name
        /// </summary>
        public EnterpriseManagementGroup(string serverName)
        {
            // The server name is ignored and nothing connects, whereas the SDK's constructor opens
            // a connection to the named management server and fails if it cannot reach it.
            ManagementPacks = new ManagementPackManagement();
            Templates = new TemplateManagement(ManagementPacks);
            EntityTypes = new EntityTypeManagement(ManagementPacks);
            EntityObjects = new EntityObjectsManagement();
        }

        public ManagementPackManagement ManagementPacks { get; private set; }

        public TemplateManagement Templates { get; private set; }

        public EntityTypeManagement EntityTypes { get; private set; }

        public EntityObjectsManagement EntityObjects { get; private set; }

        public bool IsConnected
        {
            // Always true here, since there is no connection to lose; the SDK reports the real
            // state of its connection.
            get { return true; }
        }

        /// <summary>
        /// Does nothing here, whereas the SDK re-establishes a dropped connection to the server.
        /// </summary>
        public void Reconnect()
        {
        }
    }

    public class ManagementPackManagement
    {
        internal ManagementPackManagement()
        {
            XElement catalogue;
            // The catalogue is read from the embedded ManagementPacks.xml resource, not fetched
            // from the server as the SDK does, so only packs, classes, relationships, projections
            // and templates listed there exist.
            using (var stream = typeof(ManagementPackManagement).Assembly.GetManifestResourceStream("ManagementPacks.xml"))
            {
                catalogue = XElement.Load(stream);
            }

            var elements = catalogue.Elements("ManagementPack").ToList();
            Packs = elements.Select(e => new ManagementPack(e)).ToList();
            var classes = Packs.SelectMany(p => p.Classes).ToDictionary(c => c.Name);
            var relationships = Packs.SelectMany(p => p.Relationships).ToDictionary(r => r.Name);
            for (int i = 0; i < Packs.Count; i++)
            {
                var pack = Packs[i];
                var element = elements[i];
                pack.TypeProjections = element.Elements("TypeProjection").Select(e => new ManagementPackTypeProjection(
                    new Guid((string)e.Attribute("Id")),
                    classes[(string)e.Attribute("Target")],
                    e.Elements("Component").Select(c => relationships[(string)c.Attribute("Relationship")]).ToList())).ToList();
                pack.Templates = element.Elements("Template").Select(e => new ManagementPackObjectTemplate(
                    (string)e.Attribute("Name"),
                    classes[(string)e.Attribute("Class")],
                    e.Elements("Property").ToDictionary(p => (string)p.Attribute("Name"), p => p.Value))).ToList();
            }
        }

        internal List<ManagementPack> Packs { get; private set; }

        public ManagementPack GetManagementPack(Guid id)
        {
            return EntityTypeManagement.Find(Packs.FirstOrDefault(p => p.Id == id), "Management pack", id);
        }

        public ManagementPack GetManagementPack(SystemManagementPack systemManagementPack)
        {
            return EntityTypeManagement.Find(Packs.FirstOrDefault(p => p.WellKnown == systemManagementPack.ToString()), "Management pack", systemManagementPack);
        }

        internal ManagementPack GetManagementPack(string name)
        {
            return EntityTypeManagement.Find(Packs.FirstOrDefault(p => p.Name == name), "Management pack", name);
        }
    }

    public class TemplateManagement
    {
        private readonly ManagementPackManagement managementPacks;

        internal TemplateManagement(ManagementPackManagement managementPacks)
        {
            this.managementPacks = managementPacks;
        }

        public IList<ManagementPackObjectTemplate> GetObjectTemplates(ManagementPackObjectTemplateCriteria criteria)
        {
            return managementPacks.Packs.SelectMany(p => p.Templates)
                .Where(t => criteria.Condition.IsMetBy(property => property == "Name" ? t.Name : null)).ToList();
        }
    }

    public class EntityTypeManagement
    {
        private readonly ManagementPackManagement managementPacks;

        internal EntityTypeManagement(ManagementPackManagement managementPacks)
        {
            this.managementPacks = managementPacks;
        }

        public ManagementPackTypeProjection GetTypeProjection(Guid id)
        {
            return Find(managementPacks.Packs.SelectMany(p => p.TypeProjections).FirstOrDefault(t => t.Id == id), "Type projection", id);
        }

        public ManagementPackRelationship GetRelationshipClass(Guid id)
        {
            return Find(managementPacks.Packs.SelectMany(p => p.Relationships).FirstOrDefault(r => r.Id == id), "Relationship", id);
        }

        public ManagementPackRelationship GetRelationshipClass(string name, ManagementPack managementPack)
        {
            return managementPack.GetRelationship(name);
        }

        public ManagementPackRelationship GetRelationshipClass(SystemRelationship relationship)
        {
            return Find(managementPacks.Packs.SelectMany(p => p.Relationships).FirstOrDefault(r => r.WellKnown == relationship.ToString()), "Relationship", relationship);
        }

        internal static T Find<T>(T found, string kind, object key) where T : class
        {
            if (found == null)
            {
                throw new KeyNotFoundException(string.Format("{0} '{1}' not found", kind, key));
            }

            return found;
        }
    }

    public class EntityObjectsManagement
    {
        private readonly List<EnterpriseManagementObject> saved = new List<EnterpriseManagementObject>();

        private readonly Dictionary<EnterpriseManagementObject, List<KeyValuePair<ManagementPackRelationship, EnterpriseManagementObject>>> components =
            new Dictionary<EnterpriseManagementObject, List<KeyValuePair<ManagementPackRelationship, EnterpriseManagementObject>>>();

        internal void Save(EnterpriseManagementObject managementObject, IEnumerable<KeyValuePair<ManagementPackRelationship, EnterpriseManagementObject>> objectComponents)
        {
            if (!saved.Contains(managementObject))
            {
                saved.Add(managementObject);
                components[managementObject] = new List<KeyValuePair<ManagementPackRelationship, EnterpriseManagementObject>>();
            }

            foreach (var component in objectComponents.Where(c => !components[managementObject].Contains(c)).ToList())
            {
                Save(component.Value, Enumerable.Empty<KeyValuePair<ManagementPackRelationship, EnterpriseManagementObject>>());
                components[managementObject].Add(component);
            }
        }

        public IObjectReader<T> GetObjectReader<T>(EnterpriseManagementObjectCriteria criteria, ObjectQueryOptions options)
            where T : EnterpriseManagementObject
        {
            // The options argument is ignored here, whereas the SDK uses ObjectQueryOptions for
            // paging, sorting and choosing which properties to retrieve.
            return new ObjectReader<T>(saved.OfType<T>().Where(
                o => o.Class == criteria.Class && criteria.Condition.IsMetBy(property => o[null, property].Value)));
        }

        public IObjectProjectionReader<T> GetObjectProjectionReader<T>(ObjectProjectionCriteria criteria, ObjectQueryOptions options)
            where T : EnterpriseManagementObject
        {
            var typeProjection = criteria.TypeProjection;
            return new ObjectProjectionReader<T>(saved.OfType<T>()
                .Where(o => o.Class == typeProjection.TargetType)
                .Select(o => new EnterpriseManagementObjectProjection(o, components[o].Where(c => typeProjection.Components.Contains(c.Key)).ToList()))
                .Where(criteria.IsMetBy));
        }
    }
}

// Stand-in for the System Center Service Manager SDK (Microsoft.EnterpriseManagement.Core) and its
// management server, in memory; see README.md. The objects a caller creates, fills in and commits.
using System.Collections.Generic;
using Microsoft.EnterpriseManagement.Configuration;

namespace Microsoft.EnterpriseManagement.Common
{
    public delegate void ObjectTemplateCallback(EnterpriseManagementObject instance);

    public class EnterpriseManagementSimpleObject
    {
        public object Value { get; set; }
    }

    public class EnterpriseManagementObject
    {
        private readonly Dictionary<KeyValuePair<ManagementPackClass, string>, EnterpriseManagementSimpleObject> values =
            new Dictionary<KeyValuePair<ManagementPackClass, string>, EnterpriseManagementSimpleObject>();

        internal EnterpriseManagementObject(EnterpriseManagementGroup managementGroup, ManagementPackClass managementPackClass)
        {
            ManagementGroup = managementGroup;
            Class = managementPackClass;
        }

        internal EnterpriseManagementGroup ManagementGroup { get; private set; }

        internal ManagementPackClass Class { get; private set; }

        /// <summary>
        /// The property of a class; a null class means the object's own
        /// </summary>
        public EnterpriseManagementSimpleObject this[ManagementPackClass managementPackClass, string propertyName]
        {
            get
            {
                var key = new KeyValuePair<ManagementPackClass, string>(managementPackClass ?? Class, propertyName);
                EnterpriseManagementSimpleObject value;
                if (!values.TryGetValue(key, out value))
                {
                    value = values[key] = new EnterpriseManagementSimpleObject();
                }

                return value;
            }
        }
    }

    public class CreatableEnterpriseManagementObject : EnterpriseManagementObject
    {
        public CreatableEnterpriseManagementObject(EnterpriseManagementGroup managementGroup, ManagementPackClass managementPackClass)
            : base(managementGroup, managementPackClass)
        {
        }

        public CreatableEnterpriseManagementObject(EnterpriseManagementGroup managementGroup, ManagementPackObjectTemplate template)
            : this(managementGroup, template, null)
        {
        }

        public CreatableEnterpriseManagementObject(EnterpriseManagementGroup managementGroup, ManagementPackObjectTemplate template, ObjectTemplateCallback callback)
            : base(managementGroup, template.TypeId)
        {
            foreach (var value in template.Values)
            {
                this[null, value.Key].Value = value.Value;
            }

            if (callback != null)
            {
                callback(this);
            }
        }

        public void Commit()
        {
            // The object is only added to the group's in-memory list, with no check of key or
            // required properties, whereas the SDK sends it to the server, which rejects an object
            // whose key duplicates an existing one.
            ManagementGroup.EntityObjects.Save(this, new KeyValuePair<ManagementPackRelationship, EnterpriseManagementObject>[0]);
        }
    }

    public class EnterpriseManagementObjectProjection
    {
        public EnterpriseManagementObjectProjection(EnterpriseManagementGroup managementGroup, ManagementPackClass managementPackClass)
            : this(new CreatableEnterpriseManagementObject(managementGroup, managementPackClass), new List<KeyValuePair<ManagementPackRelationship, EnterpriseManagementObject>>())
        {
        }

        internal EnterpriseManagementObjectProjection(EnterpriseManagementObject managementObject, List<KeyValuePair<ManagementPackRelationship, EnterpriseManagementObject>> components)
        {
            Object = managementObject;
            Components = components;
        }

        public EnterpriseManagementObject Object { get; private set; }

        internal List<KeyValuePair<ManagementPackRelationship, EnterpriseManagementObject>> Components { get; private set; }

        public void Add(EnterpriseManagementObject component, ManagementPackRelationship relationship)
        {
            Components.Add(new KeyValuePair<ManagementPackRelationship, EnterpriseManagementObject>(relationship, component));
        }

        public void Commit()
        {
            Object.ManagementGroup.EntityObjects.Save(Object, Components);
        }
    }

    public class ObjectQueryOptions
    {
        public static readonly ObjectQueryOptions Default = new ObjectQueryOptions();
    }

    public interface IObjectReader<T> : IEnumerable<T>
    {
    }

    public interface IObjectProjectionReader<T> : IEnumerable<EnterpriseManagementObjectProjection>
    {
    }

    internal class ObjectReader<T> : List<T>, IObjectReader<T>
    {
        internal ObjectReader(IEnumerable<T> items)
            : base(items)
        {
        }
    }

    internal class ObjectProjectionReader<T> : List<EnterpriseManagementObjectProjection>, IObjectProjectionReader<T>
    {
        internal ObjectProjectionReader(IEnumerable<EnterpriseManagementObjectProjection> items)
            : base(items)
        {
        }
    }
}

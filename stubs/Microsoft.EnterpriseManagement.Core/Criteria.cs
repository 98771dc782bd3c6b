// Stand-in for the System Center Service Manager SDK (Microsoft.EnterpriseManagement.Core) and its
// management server, in memory; see README.md. The criteria that the server's queries take.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.EnterpriseManagement.Configuration;

namespace Microsoft.EnterpriseManagement.Common
{
    /// <summary>
    /// A criteria string of the form "Property IS NOT NULL" or "Property = 'value'"
    /// </summary>
    internal class PropertyCondition
    {
        private static readonly Regex IsNotNull = new Regex(@"^\s*([\w.]+)\s+IS\s+NOT\s+NULL\s*$", RegexOptions.IgnoreCase);

        private static readonly Regex IsEqual = new Regex(@"^\s*([\w.]+)\s*=\s*'((?:[^']|'')*)'\s*$");

        private readonly string property;

        private readonly string value;

        /// <summary>
        /// Only "Property IS NOT NULL" and "Property = 'value'" are accepted here, and any other
        /// string throws ArgumentException, whereas the SDK's criteria language also allows AND,
        /// OR, LIKE and other comparison operators.
        /// </summary>
        internal PropertyCondition(string criteria)
        {
            var match = IsNotNull.Match(criteria);
            if (!match.Success)
            {
                match = IsEqual.Match(criteria);
                if (!match.Success)
                {
                    throw new ArgumentException(string.Format("Criteria '{0}' is neither 'Property IS NOT NULL' nor 'Property = 'value''", criteria));
                }

                value = match.Groups[2].Value.Replace("''", "'");
            }

            property = match.Groups[1].Value;
        }

        internal bool IsMetBy(Func<string, object> read)
        {
            var actual = read(property);
            return value == null ? actual != null : HasText(actual, value);
        }

        /// <summary>
        /// Values compare as text, ignoring case; a value not set has no text
        /// </summary>
        internal static bool HasText(object actual, string text)
        {
            return actual != null && string.Equals(actual.ToString(), text, StringComparison.OrdinalIgnoreCase);
        }
    }

    public class EnterpriseManagementObjectCriteria
    {
        public EnterpriseManagementObjectCriteria(string criteria, ManagementPackClass managementPackClass)
        {
            Condition = new PropertyCondition(criteria);
            Class = managementPackClass;
        }

        internal PropertyCondition Condition { get; private set; }

        internal ManagementPackClass Class { get; private set; }
    }

    /// <summary>
    /// The Criteria XML of a type projection's query: Equal expressions on the target or, along a path, on a component
    /// </summary>
    public class ObjectProjectionCriteria
    {
        private static readonly XNamespace Namespace = "http://Microsoft.EnterpriseManagement.Core.Criteria/";

        private static readonly Regex PropertyPath = new Regex(
            @"^\$Target/(?:Path\[Relationship='(\w+)!([\w.]+)' TypeConstraint='(\w+)!([\w.]+)'\]/)?Property\[Type='(\w+)!([\w.]+)'\]/(\w+)\$$");

        private readonly List<Func<EnterpriseManagementObjectProjection, bool>> conditions = new List<Func<EnterpriseManagementObjectProjection, bool>>();

        public ObjectProjectionCriteria(string criteria, ManagementPackTypeProjection typeProjection, EnterpriseManagementGroup managementGroup)
        {
            TypeProjection = typeProjection;
            var root = XElement.Parse(criteria);
            if (root.Name != Namespace + "Criteria")
            {
                throw new ArgumentException(string.Format("'{0}' is not a Criteria of {1}", root.Name, Namespace));
            }

            var packs = root.Elements(Namespace + "Reference").ToDictionary(
                r => (string)r.Attribute("Alias"),
                r => managementGroup.ManagementPacks.GetManagementPack((string)r.Attribute("Id")));
            var expression = root.Element(Namespace + "Expression");
            if (expression == null)
            {
                return;
            }

            var and = expression.Element(Namespace + "And");
            // Only one SimpleExpression or a single And of SimpleExpressions is read here, while
            // the SDK's criteria XML can also nest Or and further And groups.
            foreach (var simple in and == null ? new[] { expression } : and.Elements(Namespace + "Expression"))
            {
                conditions.Add(ReadSimpleExpression(simple.Element(Namespace + "SimpleExpression"), packs));
            }
        }

        internal ManagementPackTypeProjection TypeProjection { get; private set; }

        internal bool IsMetBy(EnterpriseManagementObjectProjection projection)
        {
            return conditions.All(condition => condition(projection));
        }

        private static Func<EnterpriseManagementObjectProjection, bool> ReadSimpleExpression(XElement simple, Dictionary<string, ManagementPack> packs)
        {
            if (simple == null)
            {
                throw new ArgumentException("An Expression holds neither a SimpleExpression nor an And");
            }

            var expressionOperator = (string)simple.Element(Namespace + "Operator");
            // Only Equal is handled here and anything else throws; the SDK's criteria XML also has
            // operators such as NotEqual, Like, Greater and Less.
            if (expressionOperator != "Equal")
            {
                throw new ArgumentException(string.Format("Operator '{0}' is not supported", expressionOperator));
            }

            var property = (string)simple.Elements(Namespace + "ValueExpressionLeft").Elements(Namespace + "Property").FirstOrDefault();
            var value = (string)simple.Elements(Namespace + "ValueExpressionRight").Elements(Namespace + "Value").FirstOrDefault();
            var match = PropertyPath.Match(property ?? string.Empty);
            if (!match.Success)
            {
                throw new ArgumentException(string.Format("Property '{0}' is not understood", property));
            }

            Func<int, ManagementPack> pack = group =>
            {
                ManagementPack found;
                if (!packs.TryGetValue(match.Groups[group].Value, out found))
                {
                    throw new ArgumentException(string.Format("Alias '{0}' is not declared by a Reference", match.Groups[group].Value));
                }

                return found;
            };
            var propertyClass = pack(5).GetClass(match.Groups[6].Value);
            var propertyName = match.Groups[7].Value;
            Func<EnterpriseManagementObject, bool> hasValue = o => PropertyCondition.HasText(o[propertyClass, propertyName].Value, value);
            if (!match.Groups[1].Success)
            {
                return projection => hasValue(projection.Object);
            }

            var relationship = pack(1).GetRelationship(match.Groups[2].Value);
            var typeConstraint = pack(3).GetClass(match.Groups[4].Value);
            return projection => projection.Components.Any(
                c => c.Key == relationship && c.Value.Class == typeConstraint && hasValue(c.Value));
        }
    }
}

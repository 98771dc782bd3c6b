/*
 * Builds XML criteria text that filters object projections and wraps it in an
 * ObjectProjectionCriteria bound to the management group from SCSMServer.CurrentManagementGroup.
 * Callers first register management pack names with aliases through AddReferences. Each later
 * CreateCriteria or CreateSimpleCriteria call goes through GetRoot, which turns every registered
 * pair into a Reference element under a new Criteria root; the method then appends one expression
 * and serializes the tree. The two private lists are the only state shared between calls, and the
 * namespace fixed at construction is used for the root, the references and the simple expression.
 * At least one reference must be registered before either Create method runs, or GetRoot throws.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;

namespace System.ServiceManager.Facade
{
    /// <summary>
    /// One instance can be reused for many criteria: references build up over its lifetime, and
    /// each Create call builds a new tree from all of them. A pair added once therefore appears in
    /// every criteria the instance produces afterwards, and no member removes or clears a
    /// registered pair.
    /// </summary>
    public class CriteriaBuilder
    {
        /// <summary>
        /// Default criteria namespace. It is a public, non-readonly static, and each instance
        /// copies it into its own field at construction, so reassigning it affects only builders
        /// created afterwards with the parameterless constructor.
        /// </summary>
        public static XNamespace NameSpace = XNamespace.Get("http://Microsoft.EnterpriseManagement.Core.Criteria/");

        /// <summary>
        /// Namespace of every element this instance writes itself. The field initializer runs
        /// before any constructor body, so the string constructor overwrites this copy of
        /// NameSpace, which readonly allows inside a constructor.
        /// </summary>
        private readonly XNamespace nameSpace = NameSpace;
        /// <summary>
        /// Management pack names in the order they were added, parallel to aliases: entry i here
        /// pairs with entry i there. Names are only checked against the known packs when GetRoot
        /// runs, not when they are stored.
        /// </summary>
        private readonly List<string> managementPacks = new List<string>();
        /// <summary>
        /// Aliases that match managementPacks by index. AddReferences appends to both lists in one
        /// call, which keeps their counts equal; GetRoot relies on this when it reads aliases with
        /// the loop counter bounded by managementPacks.Count.
        /// </summary>
        private readonly List<string> aliases = new List<string>();

        /// <summary>
        /// Maps a known management pack name to a Reference element in this instance's namespace.
        /// Every case writes the same Version and PublicKeyToken and uses its own case label as Id,
        /// so the cases differ only in the name; the alias is copied through unchanged. A C# string
        /// switch compares ordinally and case-sensitively, so a name that differs only in letter
        /// case falls through to the exception.
        /// </summary>
        private XElement GetReferenceElement(string managementPackName, string alias)
        {
            // Each case returns at once, so control reaches the throw after the switch only when
            // no label matches the name exactly.
            switch (managementPackName)
            {
                // Example: the name "ServiceManager.ActivityManagement.Help" with alias "AH" gives
                // a Reference element whose Id is "ServiceManager.ActivityManagement.Help", with
                // the shared Version and PublicKeyToken, and whose Alias is "AH".
                case "ServiceManager.ActivityManagement.Help":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ActivityManagement.Help"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                // Supporting another pack means adding one more case of this same shape; the class
                // keeps no other list of accepted names, so this switch alone decides what
                // AddReferences may usefully store.
                case "ServiceManager.ActivityManagement.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ActivityManagement.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ActivityManagement.Library.Datawarehouse":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ActivityManagement.Library.Datawarehouse"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ActivityManagement.Report.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ActivityManagement.Report.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ChangeManagement.Help":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ChangeManagement.Help"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ChangeManagement.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ChangeManagement.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ChangeManagement.Library.Datawarehouse":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ChangeManagement.Library.Datawarehouse"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ChangeManagement.Report.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ChangeManagement.Report.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.Common.Report.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.Common.Report.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ConfigurationManagement.Help":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ConfigurationManagement.Help"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ConfigurationManagement.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ConfigurationManagement.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ConfigurationManagement.Report.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ConfigurationManagement.Report.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.Core.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.Core.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.Datawarehouse.Help":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.Datawarehouse.Help"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.Datawarehouse.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.Datawarehouse.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.InboundEmail.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.InboundEmail.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.IncidentManagement.Help":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.IncidentManagement.Help"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.IncidentManagement.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.IncidentManagement.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.IncidentManagement.Library.Datawarehouse":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.IncidentManagement.Library.Datawarehouse"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.IncidentManagement.Report.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.IncidentManagement.Report.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.KnowledgeManagement.Help":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.KnowledgeManagement.Help"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.KnowledgeManagement.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.KnowledgeManagement.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.LinkingFramework.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.LinkingFramework.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ProblemManagement.Help":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ProblemManagement.Help"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ProblemManagement.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ProblemManagement.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ProblemManagement.Library.Datawarehouse":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ProblemManagement.Library.Datawarehouse"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ProblemManagement.Report.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ProblemManagement.Report.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.Reporting.Help":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.Reporting.Help"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.ServiceMaps.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.ServiceMaps.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "ServiceManager.WorkItem.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "ServiceManager.WorkItem.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.AdminItem.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.AdminItem.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.ApplicationLog.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.ApplicationLog.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.Hardware.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.Hardware.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.Health.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.Health.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.Knowledge.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.Knowledge.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                // Labels are matched as whole strings, so "System.Library" matches only that exact
                // name and not the longer System names in the cases around it.
                case "System.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.Notifications.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.Notifications.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.Performance.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.Performance.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.PolicyItem.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.PolicyItem.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.Snmp.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.Snmp.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.Software.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.Software.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.SupportingItem.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.SupportingItem.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.WorkItem.Activity.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.WorkItem.Activity.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.WorkItem.ChangeRequest.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.WorkItem.ChangeRequest.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.WorkItem.Incident.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.WorkItem.Incident.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.WorkItem.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.WorkItem.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
                case "System.WorkItem.Problem.Library":
                    return new XElement(nameSpace + "Reference",
                                        new XAttribute("Id", "System.WorkItem.Problem.Library"),
                                        new XAttribute("Version", "7.0.6555.0"),
                                        new XAttribute("PublicKeyToken", "31bf3856ad364e35"),
                                        new XAttribute("Alias", alias));
            }
            // An unknown name fails here, during GetRoot, not when AddReferences stored it. The
            // exception therefore comes out of CreateCriteria or CreateSimpleCriteria. The lists
            // keep the entry, so every later Create call on this instance throws the same way.
            throw new ArgumentException("Unknown Managment Pack");

        }

        /// <summary>
        /// Takes the value NameSpace holds at the moment of construction.
        /// </summary>
        public CriteriaBuilder() { }

        /// <summary>
        /// Uses the given URI in place of the default for the root, the references and simple
        /// expressions built by this instance; every reference then shares that namespace with the
        /// root.
        /// </summary>
        public CriteriaBuilder(string nameSpace)
        {
            this.nameSpace = XNamespace.Get(nameSpace);
        }

        /// <summary>
        /// Registers one management pack name and the alias written into its Reference element.
        /// Both arguments are checked before either list changes, so a rejected call leaves the
        /// pairs aligned. Repeated names or aliases are not detected: each call adds another
        /// Reference element to every later root, in call order.
        /// </summary>
        public void AddReferences(string managementPackName, string alias)
        {
            // Null and empty strings are both rejected, and both raise ArgumentNullException with
            // the parameter name.
            if (string.IsNullOrEmpty(managementPackName)) throw new ArgumentNullException("managementPackName");
            if (string.IsNullOrEmpty(alias)) throw new ArgumentNullException("alias");
            // Name and alias are appended one after the other, with no check between them that
            // could stop halfway, so index i of both lists stays paired.
            managementPacks.Add(managementPackName);
            aliases.Add(alias);
        }

        /// <summary>
        /// Builds criteria from an expression supplied by the caller. The registered references
        /// form the root, the element's XML becomes the last child, and the serialized text goes to
        /// ObjectProjectionCriteria with the projection and the current management group. The
        /// element's XML comes from its own ToXElement, so its namespace is whatever that element
        /// writes, which need not match this builder's.
        /// </summary>
        public ObjectProjectionCriteria CreateCriteria(ManagementPackTypeProjection typeProjection,
                                                       CriteriaElement element)
        {
            // Throws InvalidOperationException when no reference was added, before element is used
            // at all.
            XElement root = GetRoot();
            // Added after all Reference elements, so in the output the references come first and
            // the expression comes last.
            root.Add(element.ToXElement());
            // The whole tree, including its namespace declaration, is handed over as text, so the
            // library parses the string this method produces.
            return new ObjectProjectionCriteria(root.ToString(), typeProjection, SCSMServer.CurrentManagementGroup());
        }

        /// <summary>
        /// Shortcut for a single equality test of property against value. Example: after
        /// AddReferences("System.WorkItem.Library", "WI"), CreateSimpleCriteria(p, "Id", "IR1")
        /// gives a Criteria root with one Reference whose Alias is WI, followed by the expression
        /// SimpleExpression builds for Id equal to IR1.
        /// </summary>
        public ObjectProjectionCriteria CreateSimpleCriteria(ManagementPackTypeProjection typeProjection,
                                                             string property, string value)
        {
            XElement root = GetRoot();
            // Built in this builder's namespace, unlike CreateCriteria, where the element writes
            // its own. The operator is always Equal, so any other comparison has to go through
            // CreateCriteria.
            var expression = new SimpleExpression(nameSpace, property, value, ExpressionOperator.Equal);
            root.Add(expression.ToXElement());
            // Same ending as CreateCriteria: the serialized root, the projection and the current
            // management group.
            return new ObjectProjectionCriteria(root.ToString(), typeProjection, SCSMServer.CurrentManagementGroup());
        }

        /// <summary>
        /// Builds a new Criteria element on each call, so trees from earlier calls are never shared
        /// or changed. Example: with A added before B, the result is a Criteria element holding
        /// Reference A first and Reference B second, each with its own alias.
        /// </summary>
        private XElement GetRoot()
        {
            // Checked before anything is built, so no partial tree exists when nothing has been
            // registered.
            if (managementPacks.Count == 0) throw new InvalidOperationException("At least one reference must be added");
            // Root named Criteria in this instance's namespace; the Reference children use the
            // same namespace.
            var criteriaElement = new XElement(nameSpace + "Criteria");
            // Walks the pairs in registration order. Reading aliases[i] stays in range because
            // AddReferences keeps both lists the same length.
            for (int i = 0; i < managementPacks.Count; i++)
            {
                // Throws ArgumentException for a name the switch does not know, and the partly
                // built root is dropped.
                XElement referenceElement = GetReferenceElement(managementPacks[i], aliases[i]);
                criteriaElement.Add(referenceElement);
            }
            // The caller appends its expression after the references and serializes the result.
            return criteriaElement;
        }
    }
}

/*
 * Builds the XML criteria fragment that joins several simple comparisons with a logical AND for a
 * Service Manager query. The constructor keeps the caller's list of SimpleExpression objects.
 * ToXElement later asks each one for its own Expression element and nests them, in list order,
 * inside an And element that is itself wrapped in an Expression element. Both classes derive from
 * CriteriaElement and qualify every element name with its Namespace, so the whole fragment lands
 * in one XML namespace.
 */
namespace System.ServiceManager.Facade {
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <summary>
    ///     This class adds the needed tags for the and clause when generating the XML criteria for SCSM
    /// </summary>
    /// <example>
    ///     Here is the query criteria that yields the proper results
    ///     <Criteria xmlns='http://Microsoft.EnterpriseManagement.Core.Criteria/'>
    ///         <Expression>
    ///             <And>
    ///                 <Expression>
    ///                     <SimpleExpression>
    ///                         <ValueExpressionLeft>
    ///                             <Property>$Context/Path[Relationship='MicrosoftSystemCenterWorkItemChangeLibrary!Microsoft
    ///                                 .SystemCenter.WorkItemContainsActivity']/Target[Relationship='MicrosoftSystemCenterWorkItemChangeLibrary!Microsoft
    ///                                     .SystemCenter.WorkItemAssignedToUser']/TargetCollection[Type='SystemLibrary!System
    ///                                         .CollectionGroup.WorkItemTypes']/ObjectType/GenericMembersOf$</Property>
    ///                         </ValueExpressionLeft>
    ///                         <Operator>MemberOf</Operator>
    ///                         <ValueExpressionRight>
    ///                             <GenericType>MicrosoftSystemCenterWorkItemChangeLibrary!Microsoft.SystemCenter.ChangeRequest</GenericType>
    ///                         </ValueExpressionRight>
    ///                     </SimpleExpression>
    ///                 </Expression>
    ///                 <Expression>
    ///                     <SimpleExpression>
    ///                         <ValueExpressionLeft>
    ///                             <Property>$Context/Path[Relationship='MicrosoftSystemCenterWorkItemChangeLibrary!Microsoft
    ///                                 .SystemCenter.WorkItemContainsActivity']/Target[Relationship='MicrosoftSystemCenterWorkItemChangeLibrary!Microsoft
    ///                                     .SystemCenter.WorkItemAssignedToUser']/Property[Type='WorkItemAssignmentMP!System.WorkItem.Assignment']/Status$</Property>
    ///                         </ValueExpressionLeft>
    ///                         <Operator>Equal</Operator>
    ///                         <ValueExpressionRight>
    ///                             <Value>Expression!Type=String</Value>
    ///                         </ValueExpressionRight>
    ///                     </SimpleExpression>
    ///                 </Expression>
    ///                 <Expression>
    ///                     <SimpleExpression>
    ///                         <ValueExpressionLeft>
    ///                             <Property>$Context/Path[Relationship='MicrosoftSystemCenterWorkItemChangeLibrary!Microsoft
    ///                                 .SystemCenter.WorkItemContainsActivity']/Target[Relationship='MicrosoftSystemCenterWorkItemChangeLibrary!Microsoft
    ///                                     .SystemCenter.WorkItemAssignedToUser']/TargetCollection[Type='SystemLibrary!System.
    ///                                         CollectionGroup.WorkItemTypes']/ObjectType/Id$</Property>
    ///                         </ValueExpressionLeft>
    ///                         <Operator>Equal</Operator>
    ///                         <ValueExpressionRight>
    ///                             <Value>84b45d0e-e805-3d0b-0034-332bd63ec773</Value>
    ///                         </ValueExpressionRight>
    ///                     </SimpleExpression>
    ///                 </Expression>
    ///             </And>
    ///         </Expression>
    ///     </Criteria>
    /// </example>
    public class AndExpression : CriteriaElement {
        /// <summary>
        /// Holds the caller's list itself, not a copy, so items added or removed before ToXElement
        /// runs show up in the output.
        /// </summary>
        private readonly List<SimpleExpression> simpleExpressions;

        public AndExpression(XNamespace ns, List<SimpleExpression> simpleExpressions) : base(ns) {
            // There is no null check here; a null list only fails later, when the foreach in
            // ToXElement throws NullReferenceException.
            this.simpleExpressions = simpleExpressions;
        }

        internal override XElement ToXElement() {
            // The And element is created first and attached to its Expression parent while still
            // empty. Because it has no parent yet, it is attached as is rather than cloned, so the
            // children added in the loop below appear in the returned tree.
            var andElement = new XElement(Namespace + "And");
            var element = new XElement(Namespace + "Expression", andElement);
            // Output order follows list order. With two items the result is Expression > And >
            // (Expression > SimpleExpression) twice; with an empty list it is an Expression
            // holding an empty And element.
            foreach (SimpleExpression simpleExpression in simpleExpressions) {
                andElement.Add(simpleExpression.ToXElement());
            }
            return element;
        }
    }
}

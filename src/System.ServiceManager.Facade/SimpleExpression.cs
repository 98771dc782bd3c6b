/*
 * Builds one comparison for a Service Manager criteria query as XML: a property path on the left,
 * an operator, and a value on the right, all wrapped in an Expression element. AndExpression nests
 * several of these, and ExpressionOperator supplies the operator text.
 */
namespace System.ServiceManager.Facade {

    using System.Xml.Linq;

    /// <summary>
    ///     Simple to add a Simple expression by adding the needed strings
    /// </summary>
    /// <example>
    ///     Here is the query criteria that yields the proper results
    ///     <Criteria xmlns='http://Microsoft.EnterpriseManagement.Core.Criteria/'>
    ///         <Expression>
    ///             <SimpleExpression>
    ///                 <ValueExpressionLeft>
    ///                     <Property>$Context/Path[Relationship='MicrosoftSystemCenterWorkItemChangeLibrary!Microsoft.SystemCenter.WorkItemContainsActivity']/Target[Relationship='MicrosoftSystemCenterWorkItemChangeLibrary!Microsoft.SystemCenter.WorkItemAssignedToUser']/TargetCollection[Type='SystemLibrary!System.CollectionGroup.WorkItemTypes']/ObjectType/GenericMembersOf$</Property>
    ///                 </ValueExpressionLeft>
    ///                 <Operator>MemberOf</Operator>
    ///                 <ValueExpressionRight>
    ///                     <GenericType>MicrosoftSystemCenterWorkItemChangeLibrary!Microsoft.SystemCenter.ChangeRequest</GenericType>
    ///                 </ValueExpressionRight>
    ///             </SimpleExpression>
    ///         </Expression>
    ///     </Criteria>
    /// </example>
    public class SimpleExpression : CriteriaElement {
        /// <summary>
        /// All three strings are fixed at construction and emitted as element text, so XML special
        /// characters are escaped on output.
        /// </summary>
        private readonly string _expressionOperator;
        private readonly string _property;
        private readonly string _value;

        public SimpleExpression(XNamespace ns, string property, string value, string expressionOperator) : base(ns) {
            _property = property;
            _value = value;
            _expressionOperator = expressionOperator;
        }

        internal override XElement ToXElement() {
            XName expressionName = Namespace + "Expression";
            XName simpleExpressionName = Namespace + "SimpleExpression";
            // The right side is always a Value element holding _value. For example, property P,
            // value "42" and Equal give Expression > SimpleExpression >
            // ValueExpressionLeft/Property P, Operator Equal, ValueExpressionRight/Value 42. A
            // null string yields an empty element.
            return new XElement(expressionName,
            new XElement(simpleExpressionName,
            new XElement(Namespace + "ValueExpressionLeft",
            new XElement(Namespace + "Property", _property)),
            new XElement(Namespace + "Operator", _expressionOperator),
            new XElement(Namespace + "ValueExpressionRight", new XElement(Namespace + "Value", _value))));
        }
    }

    /// <summary>
    /// Equal is the only operator text defined here.
    /// </summary>
    public static class ExpressionOperator {
        public const string Equal = "Equal";
    }
}

using System.Collections.Generic;
using System.Xml.Linq;

namespace System.ServiceManager.Facade
{
    public class AndExpression : CriteriaElement
    {
        private readonly List<SimpleExpression> simpleExpressions;

        public AndExpression(XNamespace ns, List<SimpleExpression> simpleExpressions) : base(ns)
        {
            this.simpleExpressions = simpleExpressions;
        }

        internal override XElement ToXElement()
        {
            var eleAnd = new XElement(Namespace + "And");
            var eleExpression = new XElement(Namespace + "Expression", 
                eleAnd);

            foreach (var simpleExpression in this.simpleExpressions)
            {
                eleAnd.Add(simpleExpression.ToXElement());
            }

            return eleExpression;
        }
    }
}

using System.Xml.Linq;

namespace System.ServiceManager.Facade
{
    public abstract class CriteriaElement
    {
        protected XNamespace Namespace { get; private set; }
        protected CriteriaElement(XNamespace ns) { Namespace = ns; }
        internal abstract XElement ToXElement();

    }
    public class CriteriaExpression : CriteriaElement
    {
      

        public CriteriaExpression(XNamespace ns) : base(ns) { }

        internal override XElement ToXElement() { return new XElement(Namespace + "Criteria"); }
    

    }
}

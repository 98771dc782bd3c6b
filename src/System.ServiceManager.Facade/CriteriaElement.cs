/*
 * Builds XML criteria elements: each element keeps the namespace passed at construction, and
 * ToXElement renders it in that namespace.
 */
using System.Xml.Linq;

namespace System.ServiceManager.Facade
{
    /// <summary>
    /// see http://social.technet.microsoft.com/wiki/contents/articles/7241.communicating-with-scsm-web-service-using-c.aspx
    /// </summary>
    public abstract class CriteriaElement
    {
        protected XNamespace Namespace { get; private set; }
        
        internal abstract XElement ToXElement();

        protected CriteriaElement(XNamespace ns)
        {
            Namespace = ns;
        }
    }

    public class CriteriaExpression : CriteriaElement
    {
        public CriteriaExpression(XNamespace ns) : base(ns) { }

        internal override XElement ToXElement()
        {
            // Produces an empty element named Criteria in the stored namespace, with no children
            // or attributes.
            return new XElement(Namespace + "Criteria");
        }
    }
}

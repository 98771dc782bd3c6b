/*
 * Empty abstract base; its protected constructor lets only subclasses create instances.
 */
namespace System.ServiceManager.Facade {
    public abstract class SCSMClass {
        protected SCSMClass() {
        }
    }
}

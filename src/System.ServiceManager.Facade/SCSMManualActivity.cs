/*
 * Declares SCSMManualActivity as a public class with no members, state or behaviour.
 */
namespace System.ServiceManager.Facade
{
    public class SCSMManualActivity
    {
    }
}

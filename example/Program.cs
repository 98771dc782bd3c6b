using System;
using System.ServiceManager.Facade;

namespace Example
{
    /// <summary>
    /// Creates an incident with the Id and Title given, commits it and reads it back by its Id
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Example.exe <incident id> <title>");
                return 2;
            }

            var incident = SCSMIncident.CreateIncident();
            incident.Object[null, "Id"].Value = args[0];
            incident.Object[null, "Title"].Value = args[1];
            incident.Commit();

            var found = SCSMIncident.GetIncident(args[0]);
            Console.WriteLine("{0}: {1}", found.Object[null, "Id"].Value, found.Object[null, "Title"].Value);
            return 0;
        }
    }
}

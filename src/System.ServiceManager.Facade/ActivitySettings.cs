/*
 * Plain holder for three activity ID prefix strings and a display name, with no validation or
 * defaults.
 */
using System;

namespace System.ServiceManager.Facade
{
    public class ActivitySettings
    {
        public String ManualActivityIDPrefix { get; set; }
        public String ReviewActivityIDPrefix { get; set; }
        public String ActivityIDPrefix { get; set; }
        public String DisplayName { get; set; }
    }
}

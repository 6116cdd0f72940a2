// Stand-in for App Center's SDK (Microsoft.AppCenter.Analytics), which no registry here serves and whose
// service can't be reached: it writes each event to standard output instead of sending it.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            string line = name;
            if (properties != null)
            {
                foreach (var prop in properties)
                {
                    line += " " + prop.Key + "=" + prop.Value;
                }
            }

            Console.WriteLine(line);
        }
    }
}

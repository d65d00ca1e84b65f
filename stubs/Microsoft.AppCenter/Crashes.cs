// Small working replacement for Microsoft.AppCenter (not served by NuGet here). The crash service
// can't be reached, so each report is written to standard error.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Console.Error.WriteLine("Crash report: " + exception.GetType().FullName + ": " + exception.Message);
            foreach (var property in properties ?? new Dictionary<string, string>())
            {
                Console.Error.WriteLine("  " + property.Key + " = " + property.Value);
            }
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    /// <summary>
    /// Named by the app's usings; nothing of it is called.
    /// </summary>
    public static class Analytics
    {
    }
}

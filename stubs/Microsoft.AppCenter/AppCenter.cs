// Stand-in for the App Center SDK (Microsoft.AppCenter, .Analytics, .Crashes), which no registry
// here serves: each call writes one line to standard error instead of reaching App Center.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        /// <summary>
        /// appSecret is ignored here and nothing is started, while the real SDK uses the secret to
        /// tie the reported data to one App Center app.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
            Console.Error.WriteLine("AppCenter.Start: " + string.Join(", ", services.Select(s => s.Name)));
        }

        public static void SetUserId(string userId)
        {
            Console.Error.WriteLine("AppCenter.SetUserId: " + userId);
        }

        internal static string Describe(IDictionary<string, string> properties)
        {
            return properties == null ? "" : " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            Console.Error.WriteLine("Analytics.TrackEvent: " + name + AppCenter.Describe(properties));
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Console.Error.WriteLine("Crashes.TrackError: " + exception.GetType().Name + ": " + exception.Message + AppCenter.Describe(properties));
        }
    }
}

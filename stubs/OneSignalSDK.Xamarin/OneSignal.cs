// Stand-in for the OneSignalSDK.Xamarin package, which no registry here serves. No push service
// is reached: each call writes one line to standard error, and no notification ever arrives.
using System;
using OneSignalSDK.Xamarin.Core;

namespace OneSignalSDK.Xamarin.Core
{
    public class Notification
    {
        public string title { get; set; }
        public string body { get; set; }
    }

    public class NotificationOpenedResult
    {
        public Notification notification { get; set; }
    }

    public delegate void NotificationOpenedDelegate(NotificationOpenedResult result);

    public delegate Notification NotificationWillShowDelegate(Notification notification);
}

namespace OneSignalSDK.Xamarin
{
    public class OneSignal
    {
        public static OneSignal Default { get; } = new OneSignal();

        public event NotificationOpenedDelegate NotificationOpened;

        public event NotificationWillShowDelegate NotificationWillShow;

        public void Initialize(string appId)
        {
            Console.Error.WriteLine("OneSignal.Initialize: " + appId);
        }

        public void SetExternalUserId(string externalId)
        {
            Console.Error.WriteLine("OneSignal.SetExternalUserId: " + externalId);
        }

        public void PromptForPushNotificationsWithUserResponse()
        {
            Console.Error.WriteLine("OneSignal.PromptForPushNotificationsWithUserResponse");
        }
    }
}

/*
 * Starts the app and chooses its first page. On Android, a name and key found in a named
 * preference store are removed and passed to the login view model for an automatic sign-in.
 * Otherwise, a stored "USER" value from the security service decides between the init page and the
 * root page swap, and that same value is set as the push and analytics user. Services are
 * registered first so that later lookups can resolve.
 */
using System;
using DalbeBex.Services;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using OneSignalSDK.Xamarin;
using OneSignalSDK.Xamarin.Core;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XF.Material.Forms;

namespace DalbeBex
{
    public partial class App : Application
    {
        public static NavigationPage Navigator { get; internal set; }

        public App()
        {
            InitializeComponent();
            Material.Init(this);
            // Must run before DependencyService.Get below, or ISecurityService would not resolve.
            RegisterServices();
            // Set only by the Android auto-login path, so the stored-user check cannot replace the
            // page that path set.
            bool is_validate = false;
            VersionTracking.Track();
            if (Device.RuntimePlatform == "Android")
            {
                string name = Preferences.Get("name", "", "AndroidExamplePref");
                string clave = Preferences.Get("clave", "", "AndroidExamplePref");
                if (!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(clave))
                {
                    // Both keys are removed before logging in, so the credentials are used on one
                    // launch only.
                    Preferences.Remove("name", "AndroidExamplePref");
                    Preferences.Remove("clave", "AndroidExamplePref");
                    // MainPage is set before navigating so that LoginPage is pushed onto this
                    // navigation page.
                    MainPage = Navigator = new NavigationPage(new Views.InitPage());
                    NavegationService.DefaultServicio.Navigate("LoginPage");
                    Locator.LocatorInstance.DefaultServicio._LoginVM.User = name;
                    Locator.LocatorInstance.DefaultServicio._LoginVM.Password = clave;
                    Locator.LocatorInstance.DefaultServicio._LoginVM.Login();
                    is_validate = true;
                }
            }
            if (!is_validate)
            {
                var task = DependencyService.Get<ISecurityService>().Get("USER");
                // Blocks the constructor until the value is read, because MainPage has to be
                // chosen before construction ends.
                task.Wait();
                if (task.Result == null)
                {
                    MainPage = Navigator = new NavigationPage(new Views.InitPage());
                }
                else
                {
                    // The same stored value becomes the OneSignal external id and the App Center
                    // user id.
                    OneSignal.Default.SetExternalUserId(task.Result);
                    AppCenter.SetUserId(task.Result);
                    NavegationService.DefaultServicio.CambioRootPagina();
                }
            }
            try
            {
                // Any exception here is caught and ignored, so the page chosen above stays in
                // place.
                OneSignal.Default.Initialize("YOUR_ONESIGNAL_APP_ID");
                OneSignal.Default.PromptForPushNotificationsWithUserResponse();
            }
            catch (Exception)
            {
            }
        }

        void RegisterServices()
        {
            DependencyService.Register<MockDataStore>();
            DependencyService.RegisterSingleton<IRestClient>(new RestClient());
            DependencyService.RegisterSingleton<IDisplayAlertService>(new DisplayAlertService());
            DependencyService.RegisterSingleton<ISecurityService>(new SecurityService());
        }

        protected override void OnStart()
        {
            AppCenter.Start("android=YOUR_ANDROID_APP_SECRET;" +
                  "ios=YOUR_IOS_APP_SECRET;",
                  typeof(Analytics), typeof(Crashes));
            // Both handlers are attached in OnStart.
            OneSignal.Default.NotificationOpened += _notificationOpened;
            OneSignal.Default.NotificationWillShow += _notificationReceived;
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

        /// <summary>
        /// The body is empty, so opening a notification runs no app code.
        /// </summary>
        private void _notificationOpened(NotificationOpenedResult result)
        {
        }


        Notification _notificationReceived(Notification notification)
        {
            // Returns the notification it was given, unchanged.
            return notification;
        }
    }
}

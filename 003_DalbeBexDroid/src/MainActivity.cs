/*
 * Android activity that hosts the Forms app. OnCreate initializes the popup, Essentials, Forms and
 * Material libraries. When the name and clave intent extras are both non-empty, it copies them
 * into the AndroidExamplePref preferences, and then it creates App. Permission results are passed
 * to Essentials before the base handler runs.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Xamarin.Essentials;

namespace DalbeBex.Droid
{
    /// <summary>
    /// Started by SplashActivity. It starts Xamarin.Forms and its plug-ins, hands the credentials
    /// Android gave it to App, and loads the app.
    /// </summary>
    [Activity(Label = "Zalvirio Protect",
           Icon = "@mipmap/icon",
           Theme = "@style/MainTheme",
           ScreenOrientation = ScreenOrientation.Portrait,
           ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Each library is initialized after base.OnCreate and before LoadApplication, so it is
            // ready by the time App builds its first page.
            Rg.Plugins.Popup.Popup.Init(this);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            XF.Material.Droid.Material.Init(this, savedInstanceState);

            // App signs in once with these and removes them; both must be present.
            string name = Intent.GetStringExtra("name");
            string clave = Intent.GetStringExtra("clave");
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(clave))
            {
                Preferences.Set("name", name, "AndroidExamplePref");
                Preferences.Set("clave", clave, "AndroidExamplePref");
            }

            LoadApplication(new App());
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Essentials needs this callback to complete the permission requests it started;
            // without it, a permission request awaited through Essentials would never finish.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}

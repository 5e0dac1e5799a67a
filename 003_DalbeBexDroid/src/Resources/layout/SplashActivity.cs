/*
 * Shows a portrait splash screen at launch, plays separate animations on its bottom bar and logo,
 * then opens MainActivity with the launch intent's extras after a fixed pause. OnCreate styles the
 * window, builds the views and queues the wait on a thread-pool thread so the animations keep
 * running on the UI thread. With NoHistory set, the splash is not kept in the back stack once
 * MainActivity starts.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace DalbeBex.Droid.Resources.layout
{
    [Activity(Label = "Zalvirio Protect",
           MainLauncher = true,
           Icon = "@mipmap/icon",
           NoHistory = true,
           ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
           LaunchMode = Android.Content.PM.LaunchMode.SingleTask,
           Exported = true
          )]
    public class SplashActivity : Activity
    {
        /// <summary>
        /// Empty override that does not call base, so focus changes do nothing here.
        /// </summary>
        public override void OnWindowFocusChanged(bool hasFocus)
        {
        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Status bar colouring needs API 21 or later, and the translucent flag is cleared so
            // the colour shows.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.ClearFlags(WindowManagerFlags.TranslucentStatus);
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                Window.SetStatusBarColor(Color.Rgb(0, 44, 95));
            }

            SetContentView(Resource.Layout.SplashLayout);

            // The 2000 ms wait runs on a pool thread so the UI thread stays free for the
            // animations.
            System.Threading.ThreadPool.QueueUserWorkItem(o => LoadActivity());

            var anim_down = AnimationUtils.LoadAnimation(this, Resource.Animation.anim_down);
            anim_down.Reset();
            var bottom_layout = FindViewById<LinearLayout>(Resource.Id.bottom_layout);
            bottom_layout.ClearAnimation();
            bottom_layout.StartAnimation(anim_down);

            var anim_up = AnimationUtils.LoadAnimation(this, Resource.Animation.anim_up_delay);
            anim_up.Reset();
            var mainlogo = FindViewById<ImageView>(Resource.Id.mainlogo);
            mainlogo.ClearAnimation();
            mainlogo.StartAnimation(anim_up);
        }
        private void LoadActivity()
        {
            // Fixed delay; it does not depend on when the animations finish.
            System.Threading.Thread.Sleep(2000);
            // StartActivity must be called on the UI thread, so the pool thread posts it back.
            // The launch intent's extras (name, clave) are handed on to MainActivity.
            RunOnUiThread(() =>
            {
                StartActivity(new Intent(this, typeof(MainActivity)).PutExtras(Intent));
            });
        }
    }
}

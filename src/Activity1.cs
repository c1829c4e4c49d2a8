/*
 * Hosts the game on Android: the activity builds the TitanTale game, shows its window as the
 * content view and runs it. It then forwards lifecycle events so the game stops its sounds, pauses
 * or resumes its view, and unloads its images when the activity stops.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Microsoft.Xna.Framework;
using OpenTK.Platform.Android;

namespace TitanTale
{
    /// <summary>
    /// Locked to landscape and declared to handle keyboard and orientation changes itself, so those
    /// changes do not recreate the activity and the running game.
    /// </summary>
    [Activity(Label = "A Titan Tale"
        , MainLauncher = true
        , Icon = "@drawable/icon"
        , AlwaysRetainTaskState = true
        , LaunchMode = Android.Content.PM.LaunchMode.SingleTop
        , ScreenOrientation = ScreenOrientation.Landscape
        , ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation
        , Theme = "@android:style/Theme.NoTitleBar.Fullscreen")]
    public class Activity1 : Microsoft.Xna.Framework.AndroidGameActivity
    {
        public TitanTale g;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Assigned before the game is constructed so the game can reach its host activity
            // while it is being built.
            Game.Activity = this;
           
            g = new TitanTale();
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            SetContentView(g.Window);
            g.Run();
        }

        protected override void OnPause()
        {
            g.StopTheSounds();
            ((AndroidGameView)g.Window).Pause();
            base.OnPause();
            
        }

        protected override void OnResume()
        {
            g.OnResume();
            base.OnResume();
        }

        protected override void OnDestroy()
        {
            g.StopTheSounds();
            base.OnDestroy();
        }
        public override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
        }

        protected override void OnStop()
        {
            g.StopTheSounds();
            g.UnloadImages();
            base.OnStop();
        }

        protected override void OnRestart()
        {
            ((AndroidGameView)g.Window).Resume();
            base.OnRestart();
        }
    }
}

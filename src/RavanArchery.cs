/*
 * Starts the game as an Android activity. OnCreate stacks the game's view and a bottom-centred
 * banner ad in one FrameLayout, sets it as content and starts the game loop. The other lifecycle
 * callbacks pass stop, start and save notifications to the same GameView, each guarded against it
 * being null.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Microsoft.Xna.Framework;
using System.Threading;
using Android.Gms.Ads;
using admobDemo.AndroidPhone.ad;
using admobDemo;
namespace RavanArchery
{
    [Activity(Label = "RavanArchery"
            , MainLauncher = true
            , Icon = "@drawable/icon"
            , Theme = "@style/Theme.Splash"
            , AlwaysRetainTaskState = true
            , LaunchMode = LaunchMode.SingleInstance
            , ScreenOrientation = ScreenOrientation.SensorLandscape
            , ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation)]
    public class RavanArchery : AndroidGameActivity
    {
        //reference to xna game
        GameView m_gameView;

        AdView m_bannerAd;

         private static adlistener.AdLoadedEvent m_adLoadedEvent;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            FrameLayout layout = new FrameLayout(this);
            LinearLayout adLayout = new LinearLayout(this);
            adLayout.Orientation = Orientation.Vertical;
            adLayout.SetGravity(GravityFlags.Bottom | GravityFlags.CenterHorizontal);

            //XNA game 
            m_gameView = new GameView();
            layout.AddView(m_gameView.Services.GetService(typeof(View)) as View);
            //Ad Mob
            m_bannerAd = AdWrapper.ConstructStandardBanner(this, AdSize.Banner, "ca-app-pub-0000000000000000/0000000000");

           

            adlistener listener = new adlistener();
            listener.AdLoaded += delegate { };

            
            m_bannerAd.AdListener = listener;
            AdWrapper.CustomBuild(m_bannerAd);

            adLayout.AddView(m_bannerAd);
            // FrameLayout draws later children on top, so adding the ad layout after the game view
            // places it over the game.
            layout.AddView(adLayout);

            SetContentView(layout);
            // Run comes after SetContentView, once the game's view is attached to the activity.
            m_gameView.Run();


        }

        protected override void OnStop()
        {
            base.OnStop();
            if (m_gameView != null)
            {
                m_gameView.SendStopData();
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (m_gameView != null)
            {
                // SendStartData runs on a new thread, so OnStart returns without waiting for it
                // and the call is not made on the UI thread.
                System.Threading.Thread t = new Thread(() => { m_gameView.SendStartData(); });
                t.Start();
            }
        }

        protected override void OnDestroy()
        {
            if (m_gameView != null)
            {
                // Game data is saved while the activity is still alive, before base.OnDestroy
                // runs.
                m_gameView.SaveGameData();
            }
            base.OnDestroy();
        }
        
        
        
    }
}

/*
 * Tests the activity started by a fixture over saved progress, which every class in the Game
 * collection shares. The fixture sets HOME before the activity exists, requests Exit as soon as
 * the content view is set so that PerformCreate returns, and reads the game view back by
 * reflection. The tests check the layout that OnCreate builds, the banner's listener and the
 * session reports. The reports are received by an HttpListener on the address in
 * Content/stats.txt. The tests also check the save that PerformDestroy writes and that a fresh
 * game over the same home reads it back.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using admobDemo;
using admobDemo.AndroidPhone.ad;
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;
using Xunit;

namespace RavanArchery.Tests
{
    /// <summary>
    /// The activity as Android starts it, over saved progress of level 3 with 150 points: its
    /// OnCreate runs the game loop for one frame. On the desktop MonoGame runs a game loop only in
    /// the first game of a process, so this is made before the game of any test.
    /// </summary>
    public class StartedActivity : IDisposable
    {
        public StartedActivity()
        {
            // The saved level 3 and score 150 are the values that the reports and the menu are
            // checked against later.
            Home = Play.NewHome(3, 150);
            // HOME is set before the activity is made, as Play.Start also does, so the game finds
            // this home's save.
            Environment.SetEnvironmentVariable("HOME", Home);
            Activity = new global::RavanArchery.RavanArchery();
            // Exit is requested as soon as the content view is set, which happens inside
            // PerformCreate. Without it, OnCreate would go on running the game loop and never
            // return here.
            Activity.ContentViewSet += () => Play.Get<GameView>(Activity, "m_gameView").Exit();
            Activity.PerformCreate(null);
            // The activity keeps the game view in a private field, so it is read by reflection
            // once OnCreate has built it.
            Game = Play.Get<GameView>(Activity, "m_gameView");
        }

        public string Home { get; }
        public global::RavanArchery.RavanArchery Activity { get; }
        internal GameView Game { get; }

        public void Dispose()
        {
            // xUnit keeps this fixture for every class in the collection, so the game is disposed
            // only after all of them have run.
            Game.Dispose();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<StartedActivity>
    {
    }

    [Collection("Game")]
    public class ActivityTests
    {
        readonly StartedActivity m_started;

        public ActivityTests(StartedActivity started)
        {
            m_started = started;
        }

        [Fact]
        public void OnCreateLaysTheBannerOverTheGameAtTheBottomCentreAndOffersTheSavedLevel()
        {
            // The frame holds two children, and the second one holds the banner, laid over the
            // first.
            FrameLayout layout = Assert.IsType<FrameLayout>(m_started.Activity.ContentView);
            Assert.Equal(2, layout.Children.Count);
            LinearLayout adLayout = Assert.IsType<LinearLayout>(layout.Children[1]);
            Assert.Equal(GravityFlags.Bottom | GravityFlags.CenterHorizontal, adLayout.Gravity);
            Assert.Equal(Orientation.Vertical, adLayout.Orientation);
            AdView banner = Assert.IsType<AdView>(Assert.Single(adLayout.Children));
            Assert.Same(AdSize.Banner, banner.AdSize);
            Assert.Equal("ca-app-pub-0000000000000000/0000000000", banner.AdUnitId);
            Assert.IsType<adlistener>(banner.AdListener);

            // With a save present, the game opens on the PlayerOptions menu with the saved level
            // 3.
            PlayerOptions options = Assert.IsType<PlayerOptions>(Play.Screen(m_started.Game));
            Assert.Equal(3, Play.Get<int>(options, "m_level"));
        }

        [Fact]
        public void TheBannerTellsItsListenerOfTheLoad()
        {
            // A null context is passed, which the stub AdView ignores. The single load counted
            // below shows that CustomBuild loads the ad once, and the stub answers each load with
            // one OnAdLoaded.
            AdView banner = AdWrapper.ConstructStandardBanner(null, AdSize.Banner, "unit");
            adlistener listener = new adlistener();
            int loads = 0;
            listener.AdLoaded += () => loads++;
            banner.AdListener = listener;

            AdWrapper.CustomBuild(banner);
            Assert.Equal(1, loads);
        }

        [Fact]
        public void TheSessionIsReportedAndItsProgressOfferedAtTheNextStart()
        {
            global::RavanArchery.RavanArchery activity = m_started.Activity;
            using HttpListener stats = new HttpListener();
            // The listener uses the address that the game reads from Content/stats.txt in the test
            // output, so the game's reports arrive here.
            stats.Prefixes.Add(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Content", "stats.txt")).Trim());
            stats.Start();

            // Receive runs only after PerformStart returns, so this passes only if sending the
            // start report does not hold PerformStart until a reply.
            activity.PerformStart();
            Assert.Equal("session=start&level=3&score=150", Receive(stats));
            string stop = null;
            // The stop report is received on a thread started before PerformStop, so a request is
            // taken even if PerformStop waits for the reply.
            Thread receiver = new Thread(() => stop = Receive(stats));
            receiver.Start();
            activity.PerformStop();
            receiver.Join();
            Assert.Equal("session=stop&level=3&score=150", stop);

            // Other tests in the collection may have changed HOME since the fixture ran. Deleting
            // the save folder means the file read below can only be one that PerformDestroy wrote.
            Environment.SetEnvironmentVariable("HOME", m_started.Home);
            Directory.Delete(Path.GetDirectoryName(Play.SaveFile(m_started.Home)), true);
            activity.PerformDestroy();
            // The save is written as the level and the score with one space between them, the same
            // form that NewHome writes.
            Assert.Equal("3 150", File.ReadAllText(Play.SaveFile(m_started.Home)));
            using GameView next = Play.Start(m_started.Home);
            PlayerOptions options = Assert.IsType<PlayerOptions>(Play.Screen(next));
            Assert.Equal(3, Play.Get<int>(options, "m_level"));
        }

        [Fact]
        public void AReportThatCannotBeDeliveredIsDropped()
        {
            using GameView game = Play.Start();
            // No listener is open in this test, so it passes only if neither call throws.
            game.SendStartData();
            game.SendStopData();
        }

        static string Receive(HttpListener listener)
        {
            // GetContext blocks until one request arrives. The response is closed after the whole
            // body is read, so the sender's request completes.
            HttpListenerContext context = listener.GetContext();
            using StreamReader reader = new StreamReader(context.Request.InputStream);
            string report = reader.ReadToEnd();
            context.Response.Close();
            return report;
        }
    }
}

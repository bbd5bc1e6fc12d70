// Stands in for Android's start of the app and its touch screen on the desktop. Main runs the
// MainLauncher activity as Android would: OnCreate (on a thread of its own, since the game loop blocks
// there), OnStart once the content view is set, and OnStop then OnDestroy once the game window has
// closed. TouchScreen feeds the left mouse button into MonoGame's TouchPanel as one finger, since
// DesktopGL feeds nothing into it; MonoGame's gesture recognizer makes the gestures from it.
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

static class AndroidHost
{
    static void Main()
    {
        global::RavanArchery.RavanArchery activity = new global::RavanArchery.RavanArchery();
        ManualResetEventSlim contentViewSet = new ManualResetEventSlim();
        activity.ContentViewSet += delegate
        {
            TouchScreen.Attach();
            contentViewSet.Set();
        };

        Thread ui = new Thread(() => activity.PerformCreate(null));
        ui.Start();
        contentViewSet.Wait();
        activity.PerformStart();
        ui.Join();
        activity.PerformStop();
        activity.PerformDestroy();
    }
}

class TouchScreen : GameComponent
{
    // Both are MonoGame's own, not public on the desktop: the running game, and the entry through
    // which a platform reports a touch.
    static readonly PropertyInfo RunningGame = typeof(Game).GetProperty("Instance", BindingFlags.NonPublic | BindingFlags.Static);
    static readonly MethodInfo AddEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Static,
        null, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) }, null);

    bool m_pressed;

    TouchScreen(Game game)
        : base(game)
    {
    }

    internal static void Attach()
    {
        Game game = (Game)RunningGame.GetValue(null);
        game.Components.Add(new TouchScreen(game));
    }

    public override void Update(GameTime gameTime)
    {
        MouseState mouse = Mouse.GetState();
        bool pressed = mouse.LeftButton == ButtonState.Pressed;
        if (pressed || m_pressed)
        {
            TouchLocationState state = !pressed ? TouchLocationState.Released
                : m_pressed ? TouchLocationState.Moved : TouchLocationState.Pressed;
            AddEvent.Invoke(null, new object[] { 1, state, mouse.Position.ToVector2() });
        }
        m_pressed = pressed;
    }
}

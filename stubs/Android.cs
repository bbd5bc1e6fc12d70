// Stands in for the Android platform (Mono for Android) on the desktop: the Android types and members
// that src/ calls, and MonoGame's AndroidGameActivity. The activity's lifecycle is driven by the host
// in AndroidHost.cs, and Application.Context.StartActivity prints the intent it is given.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool AlwaysRetainTaskState { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Context
    {
        /// <summary>
        /// Raised when the activity sets its content view, for the host.
        /// </summary>
        internal event Action ContentViewSet;

        public View ContentView { get; private set; }

        /// <summary>
        /// These lifecycle methods are empty in this stub, unlike Android's Activity. There, an
        /// override that skips the base call to OnCreate, OnStart, OnStop or OnDestroy fails with a
        /// SuperNotCalledException.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public void SetContentView(View view)
        {
            ContentView = view;
            if (ContentViewSet != null)
                ContentViewSet();
        }

        // The calls that Android makes into the lifecycle, made here by the host.
        internal void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }

        internal void PerformStart()
        {
            OnStart();
        }

        internal void PerformStop()
        {
            OnStop();
        }

        internal void PerformDestroy()
        {
            OnDestroy();
        }
    }

    public static class Application
    {
        public static Context Context { get; } = new Context();
    }
}

namespace Android.Content
{
    public class Context
    {
        /// <summary>
        /// There is no other app to start on the desktop: the intent is printed.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            Console.WriteLine("StartActivity " + intent.Action + " " + intent.Data);
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action, Android.Net.Uri data)
        {
            Action = action;
            Data = data;
        }

        public string Action { get; }
        public Android.Net.Uri Data { get; }
        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        SingleInstance = 3
    }

    public enum ScreenOrientation
    {
        SensorLandscape = 6
    }

    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 0x10,
        KeyboardHidden = 0x20,
        Orientation = 0x80
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string m_text;

        Uri(string text)
        {
            m_text = text;
        }

        public static Uri Parse(string text)
        {
            return new Uri(text);
        }

        public override string ToString()
        {
            return m_text;
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Views
{
    public class View
    {
        /// <summary>
        /// The context is ignored in this stub, unlike Android's View, which keeps it and returns
        /// it from its Context property.
        /// </summary>
        public View(Context context)
        {
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context)
            : base(context)
        {
        }

        public List<View> Children { get; } = new List<View>();

        public void AddView(View child)
        {
            Children.Add(child);
        }
    }

    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 0x01,
        Bottom = 0x50
    }
}

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context)
            : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context)
            : base(context)
        {
        }

        public Orientation Orientation { get; set; }
        public GravityFlags Gravity { get; private set; }

        public void SetGravity(GravityFlags gravity)
        {
            Gravity = gravity;
        }
    }
}

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// MonoGame's Android activity, which hosts the game's view.
    /// </summary>
    public class AndroidGameActivity : Android.App.Activity
    {
    }
}

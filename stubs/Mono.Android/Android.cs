// Plain stand-in for Mono.Android and the Android device (no Android workload or device exists here):
// only what the app's Android head calls. Nothing is drawn or heard: each sound started is recorded in
// MediaPlayer.Played, and players not yet released are counted in MediaPlayer.Unreleased.
// Activity.Launch does Android's part of starting the app.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Content = 16908290;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public bool MainLauncher { get; set; }
    }

    public static class Application
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        private readonly View _content = new View();

        public ScreenOrientation RequestedOrientation { get; set; }

        public Resources Resources { get; } = new Resources();

        public T FindViewById<T>(int id) where T : View
        {
            return id == global::Android.Resource.Id.Content ? (T)_content : null;
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>
        /// Android's part of a start: creates the activity that the package marks MainLauncher and
        /// runs its OnCreate.
        /// </summary>
        public static Activity Launch(Assembly package)
        {
            var type = package.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (Activity)Activator.CreateInstance(type);
            Application.Context = activity;
            activity.OnCreate(null);
            return activity;
        }
    }
}

namespace Android.Content
{
    public class Context
    {
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }
}

namespace Android.Util
{
    /// <summary>
    /// A 1080 x 1920 px screen at density 3.0.
    /// </summary>
    public class DisplayMetrics
    {
        public int WidthPixels => 1080;
        public int HeightPixels => 1920;
        public float Density => 3.0f;
    }
}

namespace Android.Media
{
    public class MediaPlayer
    {
        private static int _unreleased;
        private int _resourceId;

        /// <summary>
        /// Every sound played out on the device, in order: a raw resource id, or a View's SoundEffects.
        /// </summary>
        public static ConcurrentQueue<object> Played { get; } = new ConcurrentQueue<object>();

        /// <summary>
        /// Players created and not yet released, each holding native audio resources on a device.
        /// </summary>
        public static int Unreleased => _unreleased;

        public event EventHandler Completion;

        public static MediaPlayer Create(Context context, int resourceId)
        {
            System.Threading.Interlocked.Increment(ref _unreleased);
            return new MediaPlayer { _resourceId = resourceId };
        }

        /// <summary>
        /// The stand-in's sounds have no length: the sound completes at once and is then recorded.
        /// </summary>
        public void Start()
        {
            Completion?.Invoke(this, EventArgs.Empty);
            Played.Enqueue(_resourceId);
        }

        public void Release()
        {
            System.Threading.Interlocked.Decrement(ref _unreleased);
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
        }

        public bool IsApplication { get; set; }
    }
}

namespace Android.Views
{
    public enum SoundEffects
    {
        Click = 0
    }

    public class View
    {
        public void PlaySoundEffect(SoundEffects soundEffect)
        {
            Android.Media.MediaPlayer.Played.Enqueue(soundEffect);
        }
    }
}

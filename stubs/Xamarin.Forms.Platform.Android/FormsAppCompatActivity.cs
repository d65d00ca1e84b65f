// Plain stand-in for Xamarin.Forms.Platform.Android, the Forms renderer (none exists here). Nothing is
// drawn; pages get Appearing and Disappearing as the Android renderers send them.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new AndroidPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, AndroidSystemResourcesProvider>();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>
        /// Starts the app and shows its main page. A covered page disappears and an uncovered one
        /// appears, on the main NavigationPage's pushes and pops and on modal pushes and pops.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            Page Top()
            {
                var modals = application.MainPage.Navigation.ModalStack;
                return modals.Count > 0 ? modals[modals.Count - 1] : application.MainPage;
            }

            application.ModalPushing += (sender, e) => Top().SendDisappearing();
            application.ModalPushed += (sender, e) => e.Modal.SendAppearing();
            application.ModalPopped += (sender, e) =>
            {
                e.Modal.SendDisappearing();
                Top().SendAppearing();
            };
            if (application.MainPage is NavigationPage navigation)
            {
                navigation.Pushed += (sender, e) =>
                {
                    var stack = navigation.Navigation.NavigationStack;
                    stack[stack.Count - 2].SendDisappearing();
                    e.Page.SendAppearing();
                };
                navigation.Popped += (sender, e) =>
                {
                    e.Page.SendDisappearing();
                    navigation.CurrentPage.SendAppearing();
                };
            }
            application.SendStart();
            application.MainPage.SendAppearing();
        }
    }

    public class AndroidSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }

    /// <summary>
    /// The platform under Xamarin.Forms: one thread, real timers, and a browser that only keeps the
    /// address it was asked to open.
    /// </summary>
    public class AndroidPlatformServices : IPlatformServices
    {
        /// <summary>
        /// The last address handed to the phone's browser, or null.
        /// </summary>
        public static Uri OpenedUri { get; private set; }

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action)
        {
            action();
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(state =>
            {
                if (!callback())
                {
                    timer.Dispose();
                }
            }, null, interval, interval);
        }

        public void OpenUriAction(Uri uri)
        {
            OpenedUri = uri;
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        /// <summary>
        /// Nothing is drawn, so every named size is the same.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            return 14;
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        public Ticker CreateTicker() => throw new NotSupportedException("Nothing is animated here.");

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException("Nothing is measured here.");
    }
}

using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GALBEFEN.Karate.Mobile.Droid;
using GALBEFEN.Karate.Mobile.Shared.Controls;
using Xamarin.Forms;
using Xunit;

// The app is one static world (Application.Current, the Resolver, Device.PlatformServices).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GALBEFEN.Karate.Mobile.Tests
{
    /// <summary>
    /// Starts the app as Android does, and acts on its screens as a user would.
    /// </summary>
    static class Phone
    {
        public static MainActivity Start()
        {
            Android.Media.MediaPlayer.Played.Clear();
            return (MainActivity)Android.App.Activity.Launch(typeof(MainActivity).Assembly);
        }

        public static NavigationPage Navigation => (NavigationPage)Application.Current.MainPage;

        /// <summary>
        /// The page on screen: the top modal, else the navigation's current page.
        /// </summary>
        public static Page Screen => Navigation.Navigation.ModalStack.LastOrDefault() ?? Navigation.CurrentPage;

        /// <summary>
        /// Starts the app and taps a home menu entry; returns the page on screen then.
        /// </summary>
        public static Page Open(string menuEntry)
        {
            Start();
            Find<Button>(Screen, b => b.Text == menuEntry).SendClicked();
            return Screen;
        }

        public static T Find<T>(Element root, Func<T, bool> match = null) where T : Element
        {
            if (root is T found && (match == null || match(found)))
            {
                return found;
            }
            return ((IElementController)root).LogicalChildren.Select(child => Find(child, match)).FirstOrDefault(child => child != null);
        }

        public static void Tap(View view)
        {
            view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view);
        }

        /// <summary>
        /// Taps the IconLabel that shows this glyph.
        /// </summary>
        public static void TapIcon(Element root, FontIconType icon)
        {
            Tap(Find<IconLabel>(root, label => label.FontIcon == icon));
        }

        public static void WaitUntil(Func<bool> condition, double seconds = 3)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "Timed out.");
                Thread.Sleep(20);
            }
        }
    }
}

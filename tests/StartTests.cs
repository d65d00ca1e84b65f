/*
 * Checks start-up and shared services. A launch shows the home page and registers the activity as
 * the sound and orientation services. A menu key opens its page with a click, and an unknown key
 * navigates nowhere. Track.HandledException writes a readable report to standard error even when
 * an object's properties throw.
 */
using System;
using System.IO;
using Android.Views;
using GALBEFEN.Karate.Mobile.Common;
using GALBEFEN.Karate.Mobile.Home.ViewModels;
using GALBEFEN.Karate.Mobile.Home.Views;
using GALBEFEN.Karate.Mobile.ScoreCard.Views;
using GALBEFEN.Karate.Mobile.Services;
using XLabs.Ioc;
using Xunit;

namespace GALBEFEN.Karate.Mobile.Tests
{
    public class StartTests
    {
        [Fact]
        public void LaunchShowsTheHomeMenuWithTheActivityAsItsServices()
        {
            var activity = Phone.Start();

            Assert.IsType<HomePage>(Phone.Screen);
            Assert.Same(activity, Resolver.Resolve<ISoundService>());
            Assert.Same(activity, Resolver.Resolve<IOrientationService>());
            // The launched display gives a screen width of 360.
            Assert.Equal(360, App.ScreenWidth);
        }

        [Fact]
        public void ScoreKeeperOpensTheCardWithAClickAndAnUnknownKeyOpensNothing()
        {
            Assert.IsType<ScoreCardPage>(Phone.Open("Score Keeper"));
            Assert.Contains(SoundEffects.Click, Android.Media.MediaPlayer.Played);

            // Relaunching leaves only the home page on the stack. An unknown key must not push
            // anything onto it.
            Phone.Start();
            ((HomeViewModel)Phone.Screen.BindingContext).HomeMenuTappedCommand.Execute("Nowhere");
            Assert.Single(Phone.Navigation.Navigation.NavigationStack);
        }

        class Unreadable
        {
            /// <summary>
            /// The getter throws, so reading this property fails inside Track.
            /// </summary>
            public string Value => throw new InvalidOperationException("unreadable");
        }

        [Fact]
        public void TrackReportsPropertiesAndStillReportsWhenTheyCannotBeRead()
        {
            var error = Console.Error;
            var report = new StringWriter();
            // Standard error is captured, and the finally block restores it even if Track throws,
            // so later tests write to the real stream.
            Console.SetError(report);
            try
            {
                // Each property is written as an indented "Name = value" line, and a null value
                // ends up blank after the equals sign.
                Track.HandledException(new Exception("bout"), new { Bout = 3, Note = (string)null });
                Track.HandledException(new Exception("second"), new Unreadable());
            }
            finally
            {
                Console.SetError(error);
            }

            var lines = report.ToString().Split(Environment.NewLine);
            Assert.Contains("  Bout = 3", lines);
            Assert.Contains("  Note = ", lines);
            // A property that cannot be read becomes its own report line, and the second exception
            // is still reported.
            Assert.Contains("  Track Error = Tracker", lines);
            Assert.Contains("Crash report: System.Exception: second", lines);
        }
    }
}

using GALBEFEN.Karate.Mobile.Home.Views;
using GALBEFEN.Karate.Mobile.Shared.Controls;
using Xamarin.Forms;

[assembly: ExportFont("fontawesome-webfont.ttf", Alias = IconLabel.Typeface)]

namespace GALBEFEN.Karate.Mobile
{
    /// <summary>
    /// The app: the home menu at the root of its navigation.
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// The screen's size in device-independent units, set by the platform before the app starts.
        /// </summary>
        public static double ScreenWidth { get; set; }
        public static double ScreenHeight { get; set; }

        public App()
        {
            MainPage = new NavigationPage(new HomePage());
        }
    }
}

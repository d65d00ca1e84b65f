// Starts the app as Android would: launches the package's main activity through the Android
// stand-in, then prints the page on screen.
using System;
using System.Linq;
using GALBEFEN.Karate.Mobile.Droid;
using Xamarin.Forms;

Android.App.Activity.Launch(typeof(MainActivity).Assembly);
var page = ((NavigationPage)Application.Current.MainPage).CurrentPage;
Console.WriteLine(page.GetType().Name + ": " + page.Title);
foreach (var button in ((Layout<View>)((ContentPage)page).Content).Children.OfType<Button>())
{
    Console.WriteLine("  [" + button.Text + "]");
}

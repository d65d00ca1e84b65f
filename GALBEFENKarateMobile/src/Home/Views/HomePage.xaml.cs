using GALBEFEN.Karate.Mobile.Home.ViewModels;
using Xamarin.Forms;

namespace GALBEFEN.Karate.Mobile.Home.Views
{
    public partial class HomePage : ContentPage
    {
        public HomePage()
        {
            InitializeComponent();
            var vm = new HomeViewModel();
            // Each page the menu hands over is pushed onto the app's navigation stack.
            vm.OnNavigationRequested += page => Navigation.PushAsync(page);
            BindingContext = vm;
        }
    }
}

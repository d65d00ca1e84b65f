/*
 * Members page that loads its markup, then binds to a BrowserViewModel wrapping the Browser
 * control that markup defines.
 */
using GALBEFEN.Karate.Mobile.Shared.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GALBEFEN.Karate.Mobile.Members.Views
{
    public partial class MembersPage : ContentPage
    {
        public MembersPage()
        {
            InitializeComponent();

            this.BindingContext = new BrowserViewModel(Browser);
        }
    }
}

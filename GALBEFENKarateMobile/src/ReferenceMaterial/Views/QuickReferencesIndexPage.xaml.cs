/*
 * Shows the quick reference index from a new view model and pushes a page for each tapped signal.
 */
using GALBEFEN.Karate.Mobile.ReferenceMaterial.Models;
using GALBEFEN.Karate.Mobile.ReferenceMaterial.ViewModels;
using Xamarin.Forms;

namespace GALBEFEN.Karate.Mobile.ReferenceMaterial.Views
{
    public partial class QuickReferencesIndexPage : ContentPage
    {
        public QuickReferencesIndexPage()
        {
            InitializeComponent();
            BindingContext = new QuickReferencesIndexViewModel();
        }

        void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            // The cast throws unless the tapped item is a QuickReferenceItem.
            Navigation.PushAsync(new QuickReferencePage((QuickReferenceItem)args.Item));
        }
    }
}

/*
 * Shows whichever list of rules documents the caller's view model holds, such as the kumite or
 * kata list.
 */
using GALBEFEN.Karate.Mobile.ReferenceMaterial.ViewModels;
using Xamarin.Forms;

namespace GALBEFEN.Karate.Mobile.ReferenceMaterial.Views
{
    public partial class ReferencesPage : ContentPage
    {
        public ReferencesPage(ReferencesViewModel vm)
        {
            InitializeComponent();
            BindingContext = vm;
        }
    }
}

using GALBEFEN.Karate.Mobile.ReferenceMaterial.Models;
using Xamarin.Forms;

namespace GALBEFEN.Karate.Mobile.ReferenceMaterial.Views
{
    /// <summary>
    /// One signal: its title, description and all its pictures, in order.
    /// </summary>
    public partial class QuickReferencePage : ContentPage
    {
        public QuickReferencePage(QuickReferenceItem item)
        {
            InitializeComponent();
            BindingContext = item;
        }
    }
}

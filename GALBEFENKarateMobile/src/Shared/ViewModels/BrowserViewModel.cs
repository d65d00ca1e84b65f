using Xamarin.Forms;

namespace GALBEFEN.Karate.Mobile.Shared.ViewModels
{
    /// <summary>
    /// Drives a page's web view: it opens the members' area as soon as it is created.
    /// </summary>
    public class BrowserViewModel : BaseViewModel
    {
        public const string MembersUrl = "https://www.galbefen.org/members";

        public BrowserViewModel(WebView browser)
        {
            browser.Source = MembersUrl;
        }
    }
}

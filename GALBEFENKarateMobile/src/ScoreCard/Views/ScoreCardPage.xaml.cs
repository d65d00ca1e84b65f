/*
 * Shows the score card full screen in landscape, bound to a ScoreCardViewModel the page creates
 * itself. Landscape is forced each time the page appears. The orientation is reset when the page
 * disappears, unless the page is leaving to open the settings modal.
 */
namespace GALBEFEN.Karate.Mobile.ScoreCard.Views
{
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using GALBEFEN.Karate.Mobile.ScoreCard.ViewModels;
    using GALBEFEN.Karate.Mobile.Services;

    public partial class ScoreCardPage : ContentPage
    {
        private ScoreCardViewModel _vm;
        private IOrientationService _orientation;
        /// <summary>
        /// Set true on every appearance and cleared only when settings open, so the settings modal
        /// keeps the landscape layout.
        /// </summary>
        private bool _shouldResetOrientation;
        private ISoundService _soundService;

        public ScoreCardPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            _orientation = XLabs.Ioc.Resolver.Resolve<IOrientationService>();
            _soundService = XLabs.Ioc.Resolver.Resolve<ISoundService>();
            _vm = new ScoreCardViewModel();
            // The view model raises SettingsRequested, and the page turns it into navigation to
            // the settings modal.
            _vm.SettingsRequested += OnSettingsTapped;
            BindingContext = _vm;
        }

        void OnSettingsTapped()
        {
            // Cleared before the push, so the OnDisappearing that the push triggers leaves the
            // orientation alone.
            _shouldResetOrientation = false;
            Navigation.PushModalAsync(new ScoreCardSettingsModal(_vm));
        }

        void GoBack(object sender, EventArgs args)
        {
            _soundService.ButtonPressClick();
            Navigation.PopAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _shouldResetOrientation = true;
            _orientation.SetLandscape();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (_shouldResetOrientation)
            {
                _orientation.ResetOrientation();
            }
        }

    }
}

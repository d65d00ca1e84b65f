/*
 * Edits the score card settings on a working ScoreCardSettings copy taken from the view model, so
 * changes stay off the live bout until they are saved. Save asks for confirmation first, then
 * copies each value back and resets the bout. Going back throws the copy away. Bout length is
 * picked from fixed m:ss presets, or entered by hand when Custom is chosen.
 */
namespace GALBEFEN.Karate.Mobile.ScoreCard.Views
{
    using System;
    using Acr.UserDialogs;
    using GALBEFEN.Karate.Mobile.ScoreCard.Models;
    using GALBEFEN.Karate.Mobile.ScoreCard.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class ScoreCardSettingsModal : ContentPage
    {
        /// <summary>
        /// The preset labels are in m:ss form and must match the BoutLength strings exactly,
        /// because the picker matches against them by value.
        /// </summary>
        const string _30_SEC = "0:30";
        const string _1_MIN = "1:00";
        const string _1_MIN_30_SEC = "1:30";
        const string _2_MIN = "2:00";
        const string _2_MIN_30_SEC = "2:30";
        const string _3_MIN = "3:00";
        const string _CUSTOM = "Custom";

        private ScoreCardViewModel _vm;
        private ScoreCardSettings _settings;

        public ScoreCardSettingsModal(ScoreCardViewModel vm)
        {
            InitializeComponent();
            _vm = vm;
            _settings = new ScoreCardSettings(vm.TimerRestoreValue, vm.AtoshiBaraku, vm.AutomaticAnnounce, vm.SoundEnabled, vm.ContendersInverted, vm.MaxScore, vm.MaxDefecit);
            BindingContext = _settings;
            var lengths = new[] { _30_SEC, _1_MIN, _1_MIN_30_SEC, _2_MIN, _2_MIN_30_SEC, _3_MIN, _CUSTOM };
            LengthPicker.ItemsSource = lengths;
            // A length that is not one of the presets, such as "1:45", gives an IndexOf of -1. The
            // picker then selects Custom rather than leaving nothing selected.
            LengthPicker.SelectedItem = Array.IndexOf(lengths, _settings.BoutLength) < 0 ? _CUSTOM : _settings.BoutLength;
        }

        void OnLengthPicked(object sender, EventArgs args)
        {
            // Custom shows the m:ss entry instead of taking a length.
            var length = (string)LengthPicker.SelectedItem;
            CustomLength.IsVisible = length == _CUSTOM;
            if (!CustomLength.IsVisible)
            {
                // Only preset choices are written here. A Custom length comes from the
                // CustomLength entry instead.
                _settings.BoutLength = length;
            }
        }

        async void OnSave(object sender, EventArgs args)
        {
            // ConfirmAsync returns true only for the "Yes" button, so "Nevermind" leaves both the
            // view model and this modal unchanged.
            var promptRes = await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig
            {
                CancelText = "Nevermind",
                OkText = "Yes",
                Message = "Saving settings will reset any currently running bout. Proceed?",
                Title = "Reset Bout?",

            });

            if (promptRes)
            {
                _vm.TimerRestoreValue = _settings.TimerRestoreValue;
                _vm.AtoshiBaraku = _settings.AtoshiBaraku;
                _vm.SoundEnabled = _settings.SoundEnabled;
                _vm.AutomaticAnnounce = _settings.AutomaticAnnounce;
                // The settings name the flag ContendersSwitched, while the view model names it
                // ContendersInverted.
                _vm.ContendersInverted = _settings.ContendersSwitched;
                _vm.MaxDefecit = _settings.MaxDefecit;
                _vm.MaxScore = _settings.MaxScore;
                // Reset runs after the new values are copied, so the fresh bout starts with them.
                _vm.Reset();
                await Navigation.PopModalAsync();
            }
        }

        void OnContenderSwapped(object sender, ToggledEventArgs e)
        {
        }

        void OnGoBack(object sender, EventArgs args)
        {
            // Closes without copying anything to the view model, so unsaved edits are lost.
            Navigation.PopModalAsync();
        }
    }
}

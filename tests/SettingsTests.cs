/*
 * Each test opens the score keeper, gives Aka a Yuko so that a reset can be seen, and opens the
 * settings modal with the cog. Save taps Save, checks that the "Reset Bout?" confirmation is
 * pending and answers it. The tests then check which settings reach the card, and whether the bout
 * was reset or kept.
 */
using System;
using Acr.UserDialogs;
using GALBEFEN.Karate.Mobile.ScoreCard.Models;
using GALBEFEN.Karate.Mobile.ScoreCard.ViewModels;
using GALBEFEN.Karate.Mobile.ScoreCard.Views;
using GALBEFEN.Karate.Mobile.Shared.Controls;
using Xamarin.Forms;
using Xunit;

namespace GALBEFEN.Karate.Mobile.Tests
{
    public class SettingsTests
    {
        readonly ScoreCardViewModel _card;
        readonly ScoreCardSettingsModal _modal;

        public SettingsTests()
        {
            var page = Phone.Open("Score Keeper");
            _card = (ScoreCardViewModel)page.BindingContext;
            // Aka's single point tells a fresh bout (0) from a kept one (1).
            Phone.Find<Button>(page, b => b.Text == "Yuko" && b.BindingContext == _card.Aka).SendClicked();
            Phone.TapIcon(page, FontIconType.FACog);
            _modal = (ScoreCardSettingsModal)Phone.Screen;
        }

        void Save(string answer)
        {
            Phone.Find<Button>(_modal, b => b.Text == "Save").SendClicked();
            // The dialog must be pending before Tap answers it.
            Assert.Equal("Reset Bout?", UserDialogs.Instance.Pending.Title);
            UserDialogs.Instance.Tap(answer);
        }

        [Fact]
        public void SavingWithYesTakesTheSettingsIntoAFreshBout()
        {
            _modal.FindByName<Picker>("LengthPicker").SelectedItem = "1:30";
            _modal.FindByName<Switch>("SoundSwitch").IsToggled = false;

            Save("Yes");

            // The modal is removed asynchronously, so the test waits for an empty modal stack
            // before reading the card.
            Phone.WaitUntil(() => Phone.Navigation.Navigation.ModalStack.Count == 0);
            Assert.Equal(TimeSpan.FromSeconds(90), _card.TimerRestoreValue);
            Assert.False(_card.SoundEnabled);
            // The card now has the 90-second length, sound off, a clock at 1:30, and a cleared
            // score and senshu.
            Assert.Equal("1:30", _card.Clock);
            Assert.Equal(0, _card.Aka.Points);
            Assert.Equal(Senshu.None, _card.Senshu);
        }

        [Fact]
        public void NevermindKeepsTheModalAndCancelChangesNothing()
        {
            _modal.FindByName<Picker>("LengthPicker").SelectedItem = "3:00";
            Save("Nevermind");
            // Answering Nevermind leaves the same modal on screen.
            Assert.Same(_modal, Phone.Screen);

            Phone.Find<Button>(_modal, b => b.Text == "Cancel").SendClicked();
            Phone.WaitUntil(() => Phone.Navigation.Navigation.ModalStack.Count == 0);
            Assert.Equal("2:00", _card.Clock);
            // Cancel discards the 3:00 choice, so the clock keeps the default 2:00 and Aka keeps 1
            // point.
            Assert.Equal(1, _card.Aka.Points);
        }

        [Fact]
        public void ACustomLengthTakesOnlyATime()
        {
            // The modal edits its own settings object and not the card.
            var settings = (ScoreCardSettings)_modal.BindingContext;
            var custom = _modal.FindByName<Entry>("CustomLength");
            Assert.False(custom.IsVisible);
            _modal.FindByName<Picker>("LengthPicker").SelectedItem = "Custom";
            // The custom entry is shown only while "Custom" is picked.
            Assert.True(custom.IsVisible);

            custom.Text = "1:45";
            Assert.Equal(TimeSpan.FromSeconds(105), settings.TimerRestoreValue);
            custom.Text = "abc";
            // "1:45" is read as minutes and seconds, giving 105 s. Text that is not a time is
            // ignored, so the earlier value stays.
            Assert.Equal(TimeSpan.FromSeconds(105), settings.TimerRestoreValue);
        }
    }
}

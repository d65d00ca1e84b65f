/*
 * Turns taps on the home menu into page navigation. A string-parameter command hands the tapped
 * key to HandleNavigate, which plays a button click, builds the matching page and raises
 * OnNavigationRequested so a subscriber can show it.
 */
using System;
using System.Windows.Input;
using GALBEFEN.Karate.Mobile.Members.Views;
using GALBEFEN.Karate.Mobile.ReferenceMaterial.ViewModels;
using GALBEFEN.Karate.Mobile.ReferenceMaterial.Views;
using GALBEFEN.Karate.Mobile.Services;
using GALBEFEN.Karate.Mobile.ScoreCard.Views;
using GALBEFEN.Karate.Mobile.Shared.ViewModels;
using XLabs.Ioc;
using Xamarin.Forms;

namespace GALBEFEN.Karate.Mobile.Home.ViewModels
{
    public class HomeViewModel : BaseViewModel
    {
        private ISoundService _sound;

        public HomeViewModel(){ 
            
            // Resolved once, here, so the sound service must already be registered with the
            // resolver when this view model is constructed.
            _sound = Resolver.Resolve<ISoundService>();
            this.HomeMenuTappedCommand = new Command<string>(this.HandleNavigate);
        }

        public event Action<Page> OnNavigationRequested;

        public ICommand HomeMenuTappedCommand { get; }

        void HandleNavigate(string page)
        {
            _sound.ButtonPressClick();
            // Keys match exactly and case-sensitively. An unknown or null key still plays the
            // click but builds no page and raises nothing.
            switch(page)
            {
                case "QuickReference":
                    // With no subscriber, ?.Invoke skips the call, and the page argument is never
                    // even constructed.
                    this.OnNavigationRequested?.Invoke(new QuickReferencesIndexPage());
                    break;
                case "KumiteReferences":
                    this.OnNavigationRequested?.Invoke(new ReferencesPage(new ReferencesViewModel(ReferencesViewModel.GetKumiteReferences())));
                    break;
                case "KataReferences":
                    this.OnNavigationRequested?.Invoke(new ReferencesPage(new ReferencesViewModel(ReferencesViewModel.GetKataReferences())));
                    break;
                case "ScoreKeeper":
                    this.OnNavigationRequested?.Invoke(new ScoreCardPage());
                    break;
                case "Members":
                    this.OnNavigationRequested?.Invoke(new MembersPage());
                    break;
            }
        }
    }
}

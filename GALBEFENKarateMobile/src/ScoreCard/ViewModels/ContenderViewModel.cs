using System.Windows.Input;
using GALBEFEN.Karate.Mobile.ScoreCard.Models;
using GALBEFEN.Karate.Mobile.Shared.ViewModels;
using Xamarin.Forms;

namespace GALBEFEN.Karate.Mobile.ScoreCard.ViewModels
{
    /// <summary>
    /// One contender's half of the score card. The card keeps the rules and changes these values.
    /// </summary>
    public class ContenderViewModel : BaseViewModel
    {
        private readonly ScoreCardViewModel _card;

        public ContenderViewModel(ScoreCardViewModel card, ContenderType type)
        {
            _card = card;
            this.Type = type;
            // The parameter is the points given: 1, 2 or 3, or -1 to cancel one.
            this.ScoreCommand = new Command<string>(points => _card.Score(this, int.Parse(points)));
            this.WarnCategoryOneCommand = new Command(() => _card.Warn(this, false));
            this.WarnCategoryTwoCommand = new Command(() => _card.Warn(this, true));
        }

        public ContenderType Type { get; }

        public int Points { get; internal set; }

        public WarningsFlags CategoryOne { get; internal set; }

        public WarningsFlags CategoryTwo { get; internal set; }

        /// <summary>
        /// The grid column of this contender's half: Aka's is on the left unless the contenders are
        /// inverted.
        /// </summary>
        public int Column => (this.Type == ContenderType.Aka) != _card.ContendersInverted ? 0 : 2;

        public bool HasSenshu => _card.SenshuHolder == this;

        public ICommand ScoreCommand { get; }

        public ICommand WarnCategoryOneCommand { get; }

        public ICommand WarnCategoryTwoCommand { get; }

        internal void Refresh()
        {
            OnPropertyChanged(null);
        }
    }
}

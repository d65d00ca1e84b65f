using System;
using System.Windows.Input;
using GALBEFEN.Karate.Mobile.Services;
using GALBEFEN.Karate.Mobile.Shared.ViewModels;
using GALBEFEN.Karate.Mobile.ScoreCard.Models;
using XLabs.Ioc;
using Xamarin.Forms;

namespace GALBEFEN.Karate.Mobile.ScoreCard.ViewModels
{
    /// <summary>
    /// Keeps a kumite bout: both contenders' points and warnings, senshu, the clock and the decision.
    /// The settings take effect on the next Reset.
    /// </summary>
    public class ScoreCardViewModel : BaseViewModel
    {
        private static readonly TimeSpan _atoshiBarakuTime = TimeSpan.FromSeconds(15);
        private readonly ISoundService _sound;
        private TimeSpan _timeRemaining;
        private bool _clockRunning;
        // Counts clock starts, so a timer left from an earlier start stops itself.
        private int _clockStarts;

        public ScoreCardViewModel()
        {
            _sound = Resolver.Resolve<ISoundService>();
            this.Aka = new ContenderViewModel(this, ContenderType.Aka);
            this.Ao = new ContenderViewModel(this, ContenderType.Ao);
            this.ClockTappedCommand = new Command(this.ToggleClock);
            this.SettingsCommand = new Command(() => this.SettingsRequested?.Invoke());
            this.Reset();
        }

        public event Action SettingsRequested;

        /// <summary>
        /// The bout's length.
        /// </summary>
        public TimeSpan TimerRestoreValue { get; set; } = TimeSpan.FromMinutes(2);
        public bool AtoshiBaraku { get; set; } = true;
        public bool AutomaticAnnounce { get; set; } = true;
        public bool SoundEnabled { get; set; } = true;
        public bool ContendersInverted { get; set; }
        public int MaxScore { get; set; } = 8;
        public int MaxDefecit { get; set; } = 8;

        public ContenderViewModel Aka { get; }
        public ContenderViewModel Ao { get; }

        internal ContenderViewModel SenshuHolder { get; private set; }

        /// <summary>
        /// The screen side of the senshu holder's half.
        /// </summary>
        public Senshu Senshu => this.SenshuHolder == null ? Senshu.None : this.SenshuHolder.Column == 0 ? Senshu.Left : Senshu.Right;

        public string Clock => _timeRemaining.ToString(@"m\:ss");

        /// <summary>
        /// "Aka No Kachi", "Ao No Kachi" or "Hikiwake" once the bout is over, with AutomaticAnnounce;
        /// else null.
        /// </summary>
        public string Decision { get; private set; }

        public bool IsBoutOver { get; private set; }

        public ICommand ClockTappedCommand { get; }

        public ICommand SettingsCommand { get; }

        public void Reset()
        {
            _clockRunning = false;
            _timeRemaining = this.TimerRestoreValue;
            this.IsBoutOver = false;
            this.Decision = null;
            this.SenshuHolder = null;
            foreach (var contender in new[] { this.Aka, this.Ao })
            {
                contender.Points = 0;
                contender.CategoryOne = WarningsFlags.None;
                contender.CategoryTwo = WarningsFlags.None;
            }
            this.Changed();
        }

        /// <summary>
        /// Adds points, or takes one away with -1, never below 0. The first to score while the other
        /// has no points takes senshu; a cancel back to 0-0 withdraws it.
        /// </summary>
        internal void Score(ContenderViewModel contender, int points)
        {
            if (this.IsBoutOver)
            {
                return;
            }
            var opponent = this.Opponent(contender);
            contender.Points = Math.Max(0, contender.Points + points);
            if (points > 0 && this.SenshuHolder == null && opponent.Points == 0)
            {
                this.SenshuHolder = contender;
            }
            else if (contender.Points == 0 && opponent.Points == 0)
            {
                this.SenshuHolder = null;
            }

            if (contender.Points >= this.MaxScore || contender.Points - opponent.Points >= this.MaxDefecit)
            {
                this.EndBout(null);
            }
            this.Changed();
        }

        /// <summary>
        /// Adds the next warning of a category: Chukoku, Keikoku, Hansoku Chui, then Hansoku, which
        /// gives the bout to the opponent.
        /// </summary>
        internal void Warn(ContenderViewModel contender, bool categoryTwo)
        {
            if (this.IsBoutOver)
            {
                return;
            }
            var warnings = categoryTwo ? contender.CategoryTwo : contender.CategoryOne;
            var next = WarningsFlags.Chukoku;
            while (warnings.HasFlag(next))
            {
                next = (WarningsFlags)((int)next << 1);
            }
            warnings = (warnings & ~WarningsFlags.None) | next;
            if (categoryTwo)
            {
                contender.CategoryTwo = warnings;
            }
            else
            {
                contender.CategoryOne = warnings;
            }

            if (next == WarningsFlags.Hansoku)
            {
                this.EndBout(this.Opponent(contender));
            }
            this.Changed();
        }

        private void ToggleClock()
        {
            if (this.IsBoutOver)
            {
                return;
            }
            _clockRunning = !_clockRunning;
            if (_clockRunning)
            {
                var start = ++_clockStarts;
                Device.StartTimer(TimeSpan.FromSeconds(1), () => this.Tick(start));
            }
        }

        private bool Tick(int start)
        {
            if (!_clockRunning || start != _clockStarts)
            {
                return false;
            }
            _timeRemaining -= TimeSpan.FromSeconds(1);
            if (this.AtoshiBaraku && _timeRemaining == _atoshiBarakuTime)
            {
                this.Play(_sound.AtoshiBaraku);
            }
            if (_timeRemaining <= TimeSpan.Zero)
            {
                this.EndBout(null);
            }
            this.Changed();
            return _clockRunning;
        }

        /// <summary>
        /// Stops the clock and sounds the gong. The winner is given for Hansoku; otherwise more
        /// points win, then the senshu holder, else hikiwake.
        /// </summary>
        private void EndBout(ContenderViewModel winner)
        {
            _clockRunning = false;
            this.IsBoutOver = true;
            this.Play(_sound.BoutEnded);
            if (this.AutomaticAnnounce)
            {
                winner = winner ?? (this.Aka.Points > this.Ao.Points ? this.Aka : this.Ao.Points > this.Aka.Points ? this.Ao : this.SenshuHolder);
                this.Decision = winner == null ? "Hikiwake" : winner.Type + " No Kachi";
            }
        }

        private ContenderViewModel Opponent(ContenderViewModel contender)
        {
            return contender == this.Aka ? this.Ao : this.Aka;
        }

        private void Play(Action sound)
        {
            if (this.SoundEnabled)
            {
                sound();
            }
        }

        private void Changed()
        {
            this.Aka.Refresh();
            this.Ao.Refresh();
            OnPropertyChanged(null);
        }
    }
}

using System;
using System.Globalization;
using GALBEFEN.Karate.Mobile.Shared.ViewModels;

namespace GALBEFEN.Karate.Mobile.ScoreCard.Models
{
    /// <summary>
    /// The settings modal's editable copy of the score card's settings; the card takes them only on
    /// Save.
    /// </summary>
    public class ScoreCardSettings : BaseViewModel
    {
        public ScoreCardSettings(TimeSpan timerRestoreValue, bool atoshiBaraku, bool automaticAnnounce, bool soundEnabled, bool contendersSwitched, int maxScore, int maxDefecit)
        {
            this.TimerRestoreValue = timerRestoreValue;
            this.AtoshiBaraku = atoshiBaraku;
            this.AutomaticAnnounce = automaticAnnounce;
            this.SoundEnabled = soundEnabled;
            this.ContendersSwitched = contendersSwitched;
            this.MaxScore = maxScore;
            this.MaxDefecit = maxDefecit;
        }

        public TimeSpan TimerRestoreValue { get; set; }
        public bool AtoshiBaraku { get; set; }
        public bool AutomaticAnnounce { get; set; }
        public bool SoundEnabled { get; set; }
        public bool ContendersSwitched { get; set; }
        public int MaxScore { get; set; }
        public int MaxDefecit { get; set; }

        /// <summary>
        /// TimerRestoreValue as m:ss. Text that is no such time leaves it as it was.
        /// </summary>
        public string BoutLength
        {
            get => this.TimerRestoreValue.ToString(@"m\:ss");
            set
            {
                if (TimeSpan.TryParseExact(value, @"m\:ss", CultureInfo.InvariantCulture, out var length))
                {
                    this.TimerRestoreValue = length;
                    OnPropertyChanged();
                }
            }
        }
    }
}

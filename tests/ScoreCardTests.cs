/*
 * Drives the score keeper page the way a user does and checks the view model behind it. xUnit
 * builds a new instance for each test, so the constructor opens the card from a fresh launch and
 * clears the sound log each time. Press and Warn find controls by their text and by the contender
 * they are bound to. NewBout sets a bout length and resets the card. RunOut starts the clock and
 * waits for the bout to end. Scores used here are Ippon 3, Waza-Ari 2 and Yuko 1.
 */
using System;
using System.Linq;
using Android.Content.PM;
using GALBEFEN.Karate.Mobile.Droid;
using GALBEFEN.Karate.Mobile.ScoreCard.ViewModels;
using GALBEFEN.Karate.Mobile.ScoreCard.Views;
using GALBEFEN.Karate.Mobile.Shared.Controls;
using Xamarin.Forms;
using Xunit;

namespace GALBEFEN.Karate.Mobile.Tests
{
    public class ScoreCardTests
    {
        readonly ScoreCardPage _page;
        readonly ScoreCardViewModel _card;

        public ScoreCardTests()
        {
            _page = (ScoreCardPage)Phone.Open("Score Keeper");
            _card = (ScoreCardViewModel)_page.BindingContext;
            // Opening the card from the menu plays a click. Clearing it here lets the clock tests
            // see only the bout's own sounds.
            Android.Media.MediaPlayer.Played.Clear();
        }

        void Press(ContenderViewModel side, string button)
        {
            // Both contenders have buttons with the same texts, so the binding context tells Aka's
            // from Ao's.
            Phone.Find<Button>(_page, b => b.Text == button && b.BindingContext == side).SendClicked();
        }

        void Warn(ContenderViewModel side, string category)
        {
            // Warning labels are matched by a text prefix such as "C1" or "C2", and each tap adds
            // the next warning in that category.
            Phone.Tap(Phone.Find<Label>(_page, l => l.BindingContext == side && l.Text.StartsWith(category)));
        }

        /// <summary>
        /// The clock label is found by its current text, so it is looked up again on each use while
        /// the time changes.
        /// </summary>
        Label ClockLabel => Phone.Find<Label>(_page, l => l.Text == _card.Clock);

        void NewBout(int seconds)
        {
            // The new length is set before Reset so that the reset clock starts from it.
            _card.TimerRestoreValue = TimeSpan.FromSeconds(seconds);
            _card.Reset();
        }

        void RunOut()
        {
            Phone.Tap(ClockLabel);
            // Waits with the default limit of 3 seconds and polls every 20 ms, which is enough for
            // the 1-second bouts used here.
            Phone.WaitUntil(() => _card.IsBoutOver);
        }

        [Fact]
        public void PointsSenshuAndTheDecisionFollowTheCard()
        {
            Press(_card.Aka, "Waza-Ari");
            Assert.Equal(2, _card.Aka.Points);
            // The first score gives senshu to Aka, shown as Left.
            Assert.Equal(Senshu.Left, _card.Senshu);

            Press(_card.Ao, "Ippon");
            Assert.Equal(3, _card.Ao.Points);
            // Ao now leads 3 to 2, but senshu stays with the first scorer.
            Assert.Equal(Senshu.Left, _card.Senshu);

            Press(_card.Ao, "Ippon");
            Press(_card.Ao, "Ippon");
            Assert.True(_card.IsBoutOver);
            // The decision must also be shown by a label on the page. The null check turns a
            // missing label into a failed comparison rather than an exception.
            Assert.Equal("Ao No Kachi", Phone.Find<Label>(_page, l => l.Text == _card.Decision)?.Text);
        }

        [Fact]
        public void ALeadOfMaxDefecitEndsTheBout()
        {
            // Ao goes to 3 and then 4 with no bout end. The third score gives a lead of 5, which
            // reaches MaxDefecit.
            _card.MaxDefecit = 5;
            Press(_card.Ao, "Ippon");
            Press(_card.Ao, "Yuko");
            Assert.False(_card.IsBoutOver);
            Press(_card.Ao, "Yuko");
            Assert.Equal("Ao No Kachi", _card.Decision);
        }

        [Fact]
        public void MaxScoreEndsTheBoutAndTheBoutThenTakesNothing()
        {
            // Aka reaches 2 + 1 = 3 and so reaches MaxScore, while Ao stays at 2.
            _card.MaxScore = 3;
            Press(_card.Ao, "Waza-Ari");
            Press(_card.Aka, "Waza-Ari");
            Press(_card.Aka, "Yuko");
            Assert.Equal("Aka No Kachi", _card.Decision);

            // Once the bout is over, scores, warnings and clock taps are all ignored. The clock
            // still shows the default 2:00 because it never started.
            Press(_card.Ao, "Ippon");
            Warn(_card.Ao, "C1");
            Phone.Tap(ClockLabel);
            Assert.Equal(2, _card.Ao.Points);
            Assert.Equal(WarningsFlags.None, _card.Ao.CategoryOne);
            Assert.Equal("2:00", _card.Clock);
        }

        [Fact]
        public void WarningsAccumulateAndHansokuGivesTheBoutToTheOpponent()
        {
            Press(_card.Aka, "Ippon");
            // Category two warnings add up, one flag per tap, and category one stays untouched.
            var expected = new[] { WarningsFlags.Chukoku, WarningsFlags.Chukoku | WarningsFlags.Keikoku, WarningsFlags.Chukoku | WarningsFlags.Keikoku | WarningsFlags.HansokuChui };
            foreach (var warnings in expected)
            {
                Warn(_card.Aka, "C2");
                Assert.Equal(warnings, _card.Aka.CategoryTwo);
            }
            Assert.Equal(WarningsFlags.None, _card.Aka.CategoryOne);
            Assert.False(_card.IsBoutOver);

            Warn(_card.Aka, "C2");
            // The fourth warning adds Hansoku and gives the bout to Ao even though Aka leads 3 to
            // 0.
            Assert.True(_card.Aka.CategoryTwo.HasFlag(WarningsFlags.Hansoku));
            Assert.Equal("Ao No Kachi", _card.Decision);
        }

        [Fact]
        public void OnEqualPointsTheSenshuHolderWins()
        {
            NewBout(1);
            Press(_card.Ao, "Yuko");
            Press(_card.Aka, "Yuko");
            // Ao scored first, so at 1 to 1 Ao holds senshu, shown as Right.
            Assert.Equal(Senshu.Right, _card.Senshu);
            RunOut();
            Assert.Equal("Ao No Kachi", _card.Decision);
        }

        [Fact]
        public void ACancelBackToLevelWithdrawsSenshuAndLevelPointsAreHikiwake()
        {
            // With contenders inverted, Aka's first score puts senshu on the Right.
            _card.ContendersInverted = true;
            NewBout(1);
            Press(_card.Aka, "Yuko");
            Assert.Equal(Senshu.Right, _card.Senshu);
            Press(_card.Aka, "Cancel");
            // The first Cancel takes Aka from 1 back to level, and the second leaves the points at
            // 0. Senshu is withdrawn.
            Press(_card.Aka, "Cancel");
            Assert.Equal(0, _card.Aka.Points);
            Assert.Equal(Senshu.None, _card.Senshu);

            RunOut();
            // At 0 to 0 with no senshu when time runs out, the decision is a draw.
            Assert.Equal("Hikiwake", _card.Decision);
        }

        [Fact]
        public void TheClockSoundsAtoshiBarakuAtFifteenSeconds()
        {
            NewBout(16);
            Phone.Tap(ClockLabel);
            // In a 16-second bout the warning sound should play within 1.8 seconds, which is when
            // the clock reaches 15 seconds.
            Phone.WaitUntil(() => Android.Media.MediaPlayer.Played.Contains(Resource.Raw.keikoku_sound), 1.8);
            Phone.Tap(ClockLabel);
            Assert.Equal("0:15", _card.Clock);
            // The second tap stops the clock at 0:15. Unreleased at 0 shows that every player that
            // played was released.
            Assert.Equal(0, Android.Media.MediaPlayer.Unreleased);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheClockEndsTheBoutWithTheGongUnlessSoundIsOff(bool soundEnabled)
        {
            _card.SoundEnabled = soundEnabled;
            NewBout(1);
            RunOut();
            Assert.Equal("0:00", _card.Clock);
            // Played was cleared in the constructor, so it holds only the gong when sound is on
            // and nothing when sound is off.
            Assert.Equal(soundEnabled ? new object[] { Resource.Raw.gong_sound } : new object[0], Android.Media.MediaPlayer.Played.ToArray());
            Assert.Equal(0, Android.Media.MediaPlayer.Unreleased);
        }

        [Fact]
        public void TheCardKeepsLandscapeThroughSettingsAndResetsItOnLeaving()
        {
            // Context is cast to the launched activity, which carries the orientation that was
            // asked for.
            var activity = (MainActivity)Android.App.Application.Context;
            Assert.Equal(ScreenOrientation.Landscape, activity.RequestedOrientation);

            Phone.TapIcon(_page, FontIconType.FACog);
            Assert.IsType<ScoreCardSettingsModal>(Phone.Screen);
            Assert.Equal(ScreenOrientation.Landscape, activity.RequestedOrientation);
            Phone.Find<Button>(Phone.Screen, b => b.Text == "Cancel").SendClicked();
            // The modal may close asynchronously, so the test waits for the card to be on screen
            // again.
            Phone.WaitUntil(() => Phone.Screen == _page);
            Assert.Equal(ScreenOrientation.Landscape, activity.RequestedOrientation);

            Phone.TapIcon(_page, FontIconType.FAArrowLeft);
            // Leaving the card with the back arrow releases the landscape lock.
            Assert.Equal(ScreenOrientation.Unspecified, activity.RequestedOrientation);
        }
    }
}

// Small working replacement for Acr.UserDialogs (not served by NuGet here). No dialog can be drawn:
// a confirm stays pending until a button of it is tapped through Tap.
using System;
using System.Threading.Tasks;
using Android.App;

namespace Acr.UserDialogs
{
    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
    }

    public class UserDialogs
    {
        private TaskCompletionSource<bool> _answer;

        public static UserDialogs Instance { get; private set; }

        /// <summary>
        /// The confirm on screen, or null.
        /// </summary>
        public ConfirmConfig Pending { get; private set; }

        public static void Init(Func<Activity> topActivity)
        {
            Instance = new UserDialogs();
        }

        public Task<bool> ConfirmAsync(ConfirmConfig config)
        {
            Pending = config;
            _answer = new TaskCompletionSource<bool>();
            return _answer.Task;
        }

        /// <summary>
        /// The user's tap on the pending confirm's button with this text: OkText answers true,
        /// CancelText false.
        /// </summary>
        public void Tap(string button)
        {
            var config = Pending ?? throw new InvalidOperationException("No dialog is on screen.");
            if (button != config.OkText && button != config.CancelText)
            {
                throw new ArgumentException("The dialog has no button " + button + ".");
            }
            Pending = null;
            _answer.SetResult(button == config.OkText);
        }
    }
}

/*
 * Hosts the Xamarin.Forms app on Android and also serves as its sound and orientation service.
 * OnCreate sets the layouts, initializes Forms and its plugins, registers this activity in an
 * XLabs container under both service interfaces, and records the screen size in
 * density-independent units before loading App.
 */
using Android.App;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using GALBEFEN.Karate.Mobile.Services;
using XLabs.Ioc;

namespace GALBEFEN.Karate.Mobile.Droid
{
    /// <summary>
    /// Listing orientation and screen-size changes keeps Android from recreating the activity on
    /// rotation, so orientation requests reuse this instance.
    /// </summary>
    [Activity (Label = "MainActivity", MainLauncher = true, Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity, ISoundService, IOrientationService
    {
        public static MainActivity Instance { get; private set; }

        public void AtoshiBaraku() {
            var player = MediaPlayer.Create(Android.App.Application.Context, Resource.Raw.keikoku_sound);
            // No reference is kept, so each call makes a new player, and it frees itself once
            // playback finishes.
            player.Completion += (sender, e) => player.Release();
            player.Start();
        }

        public void BoutEnded() {
            var player = MediaPlayer.Create(Android.App.Application.Context, Resource.Raw.gong_sound);
            player.Completion += (sender, e) => player.Release();
            player.Start();
        }

        public void ButtonPressClick() {
            var view = FindViewById<View>(Android.Resource.Id.Content);
            // Uses the root content view, so the click obeys the device's touch-sound setting.
            view.PlaySoundEffect(SoundEffects.Click);
        }

        public void SetLandscape()
        {
            RequestedOrientation = ScreenOrientation.Landscape;
        }

        public void SetPortait()
        {
            RequestedOrientation = ScreenOrientation.Portrait;
        }

        public void ResetOrientation()
        {
            // Unspecified undoes SetLandscape or SetPortait and lets the system choose again.
            RequestedOrientation = ScreenOrientation.Unspecified;
        }

        protected override void OnCreate (Bundle bundle) {
            // These must be set before base.OnCreate, which reads them.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate (bundle);

            Instance = this;

            global::Xamarin.Forms.Forms.Init (this, bundle);

            // This needs to go before 
            // your app gets loaded:
            CarouselView.FormsPlugin.Android.CarouselViewRenderer.Init();

            var resolverContainer = new SimpleContainer();
            resolverContainer.Register<ISoundService>(this);
            resolverContainer.Register<IOrientationService>(this);

            // Clears any earlier resolver so a re-created activity installs its own container.
            Resolver.ResetResolver();
            Resolver.SetResolver(resolverContainer.GetResolver());


            // Pixels divided by density give density-independent units, e.g. 1080 px at density
            // 3.0 gives 360.
            App.ScreenWidth = Resources.DisplayMetrics.WidthPixels / Resources.DisplayMetrics.Density;
            App.ScreenHeight = Resources.DisplayMetrics.HeightPixels / Resources.DisplayMetrics.Density;

            Acr.UserDialogs.UserDialogs.Init(() => this);
            FFImageLoading.Forms.Droid.CachedImageRenderer.Init(true);
            LoadApplication (new App());
        }
    }
}

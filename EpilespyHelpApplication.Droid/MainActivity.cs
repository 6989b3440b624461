/*
 * Main launcher activity that hosts the Xamarin.Forms app and then starts EpilepsyService, so the
 * reminders are recreated each time the activity is created. Screen size and orientation changes
 * are handled in place, and the screen is locked to portrait.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace EpilespyHelpApplication.Droid
{
    [Activity(Label = "EpilespyHelpApplication", Icon = "@drawable/logo", MainLauncher = true, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // The toolbar and tab layouts are set before base.OnCreate because the Forms activity
            // uses them while it is being created.
            FormsAppCompatActivity.ToolbarResource = Resource.Layout.toolbar;
            FormsAppCompatActivity.TabLayoutResource = Resource.Layout.tabs;

            base.OnCreate(bundle);

            // Forms must be initialised before LoadApplication builds the shared App.
            global::Xamarin.Forms.Forms.Init(this, bundle);

            LoadApplication(new App());

            Intent intent = new Intent(this, typeof(EpilepsyService));
            this.StartService(intent);
        }
    }
}

/*
 * Android launcher activity: base setup runs first, then Xamarin.Forms is initialized with this
 * activity, and only then is App loaded, because App's constructor builds Forms pages.
 */
using Android.App;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace TonometrX.Droid
{
    [Activity(Label = "TonometrX", MainLauncher = true)]
    public class MainActivity : FormsApplicationActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }
    }
}

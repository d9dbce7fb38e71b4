/*
 * Builds the start screen: a navigation stack whose root holds two buttons, each tap pushing a new
 * page of its kind, so going back returns here.
 */
using TonometrX.Pages;
using Xamarin.Forms;

namespace TonometrX
{
    public class App : Application
    {
        public App()
        {
            var manualInput = new Button { Text = Messages.ManualInput };
            var measurement = new Button { Text = Messages.Measurement };
            // MainPage is read only on click, by which time the constructor has set it below.
            manualInput.Clicked += async (sender, e) => await MainPage.Navigation.PushAsync(new HandInputPage());
            measurement.Clicked += async (sender, e) => await MainPage.Navigation.PushAsync(new MeasurementPage());
            MainPage = new NavigationPage(new ContentPage { Content = new StackLayout { Children = { manualInput, measurement } } });
        }
    }
}

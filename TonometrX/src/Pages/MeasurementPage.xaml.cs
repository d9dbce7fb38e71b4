/*
 * Shows a Xamarin.Forms page whose XAML bindings read from a MeasurementViewModel created for each
 * page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TonometrX.ViewModels;

namespace TonometrX.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MeasurementPage : ContentPage
    {
        MeasurementViewModel viewModel { get; set; }
        public MeasurementPage()
        {
            viewModel = new MeasurementViewModel();
            // Set before InitializeComponent, so the XAML bindings resolve against the view model
            // as they are created.
            BindingContext = viewModel;
            InitializeComponent();
        }
    }
}

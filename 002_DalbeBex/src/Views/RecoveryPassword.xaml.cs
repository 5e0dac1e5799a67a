/*
 * Sets up the password recovery page, recolors the app's navigation bar, and binds the page to a
 * view model taken from a shared locator.
 */
using DalbeBex.Locator;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecoveryPassword : ContentPage
    {
        public RecoveryPassword()
        {
            // The next line requires the main page to be a NavigationPage; any other type makes
            // the cast null and throws.
            InitializeComponent();
            (Application.Current.MainPage as NavigationPage).BarBackgroundColor = Color.FromHex("#000066");
            BindingContext = LocatorInstance.DefaultServicio._RecoveryPasswordVM;
        }
    }
}

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        /// <summary>
        /// MainPage must already be a NavigationPage; otherwise the cast gives null and the next
        /// line throws.
        /// </summary>
        public LoginPage()
        {
            InitializeComponent();
            (Application.Current.MainPage as NavigationPage).BarBackgroundColor = Color.FromHex("#000066");
            BindingContext = Locator.LocatorInstance.DefaultServicio._LoginVM;
        }
    }
}

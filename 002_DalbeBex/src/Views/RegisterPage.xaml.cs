using DalbeBex.Locator;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterPage : ContentPage
    {
        public RegisterPage()
        {
            InitializeComponent();
            // Shared view model from the locator, which the start and login pages clear before
            // each visit.
            BindingContext = LocatorInstance.DefaultServicio._RegisterVM;
        }
    }
}

using DalbeBex.Locator;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        public HomePage()
        {
            InitializeComponent();
            // HomeViewModel.Load fills this shared view model after sign-in or a saved session.
            BindingContext = LocatorInstance.DefaultServicio._HomeVM;
        }
    }
}

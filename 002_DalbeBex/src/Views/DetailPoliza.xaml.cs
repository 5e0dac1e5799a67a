/*
 * Builds this compiled XAML page and binds it to the detail view model obtained from the locator.
 */
using DalbeBex.Locator;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailPoliza : ContentPage
    {
        public DetailPoliza()
        {
            InitializeComponent();
            // Bindings declared in this page's XAML resolve against _DetailVM.
            BindingContext = LocatorInstance.DefaultServicio._DetailVM;

        }
    }
}

using DalbeBex.Locator;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Views.Pop
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RemplacePoliza : Rg.Plugins.Popup.Pages.PopupPage
    {
        public RemplacePoliza()
        {
            InitializeComponent();
            // Poliza, RFC and the accept command live on the detail view model that opens this.
            BindingContext = LocatorInstance.DefaultServicio._DetailVM;
        }
    }
}

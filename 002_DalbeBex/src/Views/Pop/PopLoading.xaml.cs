/*
 * Popup page from Rg.Plugins.Popup whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup;
using Rg.Plugins.Popup.Services;
namespace DalbeBex.Views.Pop
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopLoading : Rg.Plugins.Popup.Pages.PopupPage
    {
        public PopLoading()
        {
            // Loads the compiled XAML layout into this page.
            InitializeComponent();
        }
    }
}

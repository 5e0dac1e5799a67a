/*
 * Sets the About page title and gives the view a command that opens an external website in the
 * system browser.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Essentials;

namespace DalbeBex.ViewModels
{
    public class AboutViewModel : BaseViewModel
    {
        public AboutViewModel()
        {
            Title = "About";
            OpenWebCommand = new Command(async () => await Browser.OpenAsync("https://xamarin.com"));
        }

        public ICommand OpenWebCommand { get; }
    }
}

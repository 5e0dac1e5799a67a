/*
 * View model for the entry screen, with two commands that navigate to the register or login page.
 * Register first clears the shared register view model's fields so the form opens empty.
 */
using System.Windows.Input;
using DalbeBex.Locator;
using DalbeBex.Services;
using DalbeBex.ViewModels;
using DalbeBex.Views.Pop;
using Xamarin.Forms;

namespace DalbeBex.ViewModels
{
    public class InitViewModel: BaseViewModel
    {
        /// <summary>
        /// Expression-bodied, so DependencyService is queried on every read rather than once.
        /// </summary>
        public IDisplayAlertService IServiceDisplay => DependencyService.Get<IDisplayAlertService>();
        public InitViewModel()
        {
            RegisterCommand = new Command(Register);
            LoginCommand = new Command(Login);
        }

        public ICommand RegisterCommand { get; }
        public ICommand LoginCommand { get; }

        /// <summary>
        /// Blanks password, user, policy and RFC on the shared register view model before
        /// navigating, so values from an earlier visit do not reappear.
        /// </summary>
        public void Register()
        {
            LocatorInstance.DefaultServicio._RegisterVM.Password = "";
            LocatorInstance.DefaultServicio._RegisterVM.User = "";
            LocatorInstance.DefaultServicio._RegisterVM.Poliza = "";
            LocatorInstance.DefaultServicio._RegisterVM.RFC = "";
            DalbeBex.Services.NavegationService.DefaultServicio.Navigate("RegisterPage");
        }

        public void Login()
        {
            DalbeBex.Services.NavegationService.DefaultServicio.Navigate("LoginPage");
        }
    }
}

/*
 * Drives page navigation through the navigation page held in App.Navigator, behind a single
 * instance created on first use. Pages are requested by name: the constructor maps each name to a
 * page type, and the first request builds the page and caches it, so later requests push that same
 * instance. Two reserved names sign the user out by clearing secure storage and the cache, then
 * rebuilding the root at InitPage. Other members swap the root after login or logout and push,
 * remove or clear Rg.Plugins popups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalbeBex.Models;
using DalbeBex.ViewModels;
using DalbeBex.Views;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Services
{
    public class NavegationService
    {
        #region Fields

        /// <summary>
        /// Backing field for DefaultServicio, filled on the first read.
        /// </summary>
        private static NavegationService defaultInstance;
        private IDisplayAlertService _ServicioMensaje = DependencyService.Get<IDisplayAlertService>();
        private ISecurityService _ServicioSeguridad = DependencyService.Get<ISecurityService>();
        /// <summary>
        /// Pages already built, keyed by the same names as contenedorTipos; a cached page keeps its
        /// state until sign-out clears the cache.
        /// </summary>
        private Dictionary<string, ContentPage> contenedorPantallas = new Dictionary<string, ContentPage>();
        /// <summary>
        /// Name-to-type table; a name that is neither cached nor listed here makes Navigate(string)
        /// throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, Type> contenedorTipos = new Dictionary<string, Type>();

        #endregion Fields

        #region Constructor

        private NavegationService()
        {
            contenedorTipos.Add("LoginPage", typeof(LoginPage));
            contenedorTipos.Add("InitPage", typeof(InitPage));
            contenedorTipos.Add("ContactPage", typeof(ContactPage));
            contenedorTipos.Add("PromotionsPage", typeof(PromotionsPage));
            contenedorTipos.Add("RegisterPage", typeof(RegisterPage));
            contenedorTipos.Add("DetailPoliza", typeof(DetailPoliza));
            contenedorTipos.Add("MyAccount", typeof(MyAccount));
            contenedorTipos.Add("ReportAlertSinisterPage", typeof(ReportAlertSinisterPage));
            contenedorTipos.Add("RecoveryPassword", typeof(RecoveryPassword));
        }

        public static NavegationService DefaultServicio
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new NavegationService();
                }

                return defaultInstance;
            }

            private set
            {
                defaultInstance = value;
            }
        }
        #endregion Constructor

        #region Methods
        public async void Navigate(string pageName)
        {
            

            // "uc_CerrarSeccion" asks for confirmation first; "uc_CerrarSeccionSinMensaje" below
            // signs out the same way without asking.
            if ("uc_CerrarSeccion" == pageName)
            {
                if (await _ServicioMensaje.ShowMessageResult("¿Seguro que desea cerrar sesión?", "Cerrar Sesión"))
                {
                    // Secure storage and the page cache are both cleared, so the next session
                    // builds fresh pages. MainPage and App.Navigator become a new stack rooted at
                    // InitPage, so later pushes and alerts target it.
                    _ServicioSeguridad.RemoveAll();
                    contenedorPantallas.Clear();
                    Application.Current.MainPage = App.Navigator = new NavigationPage(new InitPage());
                }

                return;
            }

            if ("uc_CerrarSeccionSinMensaje" == pageName)
            {
                _ServicioSeguridad.RemoveAll();
                contenedorPantallas.Clear();
                Application.Current.MainPage = App.Navigator = new NavigationPage(new InitPage());

                return;
            }

            // A cached page may be reached by going back instead of being pushed a second time.
            var paginaSubmenu = contenedorPantallas.ToList().Exists(p => p.Key == pageName);

            if (paginaSubmenu)
            {
                //Validar si estoy en esa pantalla
                int cantidadStackNavegacion = App.Navigator.Navigation.NavigationStack.Count;

                if (cantidadStackNavegacion > 1)
                {
                    // The entry at count - 2 is the page just under the top. With the stack
                    // [InitPage, ContactPage, MyAccount], requesting "ContactPage" finds it at
                    // index 1 and pops back to it. This relies on each key matching its page
                    // type's name, as all registered names do.
                    var paginaActualEnPila = App.Navigator.Navigation.NavigationStack[cantidadStackNavegacion - 2];

                    if (paginaActualEnPila != null && paginaActualEnPila.GetType().Name == pageName)
                    {
                        Regresar();
                    }
                    else
                    {
                        await Navigate(contenedorPantallas[pageName]);
                    }
                }
                else
                {
                    await Navigate(contenedorPantallas[pageName]);
                }
            }
            else
            {
                // On the first request the page is built through its parameterless constructor and
                // cached before the push, so the next call finds it.
                var pagina = Activator.CreateInstance(contenedorTipos[pageName]) as ContentPage;
                contenedorPantallas.Add(pageName, pagina);
                await Navigate(pagina);
            }
        }

        /// <summary>
        /// Final step of every push: it adds the back button and, on iOS, the "Atrás" back title,
        /// then pushes onto App.Navigator.
        /// </summary>
        static async Task Navigate<T>(T page) where T : Page
        {
            NavigationPage.SetHasBackButton(page, true);

            if (Device.RuntimePlatform == Device.iOS)
            {
                NavigationPage.SetBackButtonTitle(page, "Atrás");
            }


            await App.Navigator.PushAsync(page);
        }

        internal void SetMainPage()
        {
            // Starts the pop to root without awaiting it.
            App.Navigator.PopToRootAsync();
        }

        public async void Regresar()
        {
            await App.Navigator.PopAsync();
        }

        /// <summary>
        /// After login, replaces the stack with one rooted at RootMainPage, keeping App.Navigator
        /// and MainPage on the same object, then has the home view model load.
        /// </summary>
        public void CambioRootPagina()
        {
            var mainPage = Application.Current;

            var navigation = new NavigationPage(new RootMainPage());

            App.Navigator = navigation;

            mainPage.MainPage = navigation;
            Locator.LocatorInstance.DefaultServicio._HomeVM.Load();
        }

        public void CambioRootPaginaLogin()
        {
            // Clears the login fields before showing InitPage, so the form opens empty.
            Locator.LocatorInstance.DefaultServicio._LoginVM.User = "";
            Locator.LocatorInstance.DefaultServicio._LoginVM.Password = "";
            var navigation = new NavigationPage(new InitPage());
            var mainPage = Application.Current;
            App.Navigator = navigation;
            mainPage.MainPage = navigation;
        }

        /// <summary>
        /// With ImageBar true the header logo becomes the title icon; the generic overload then
        /// does the push.
        /// </summary>
        public async Task Navigate(Page pageName, bool ImageBar = true)
        {
            NavigationPage.SetHasBackButton(pageName, true);

            if (ImageBar)
            {
                NavigationPage.SetTitleIcon(pageName, "ic_logo_header.png");
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                NavigationPage.SetBackButtonTitle(pageName, "Atrás");
            }

            await Navigate<Page>(pageName);
        }

        public async Task NavigatePopUp(PopupPage pageName)
        {
            try
            {
                // Any failure to show the popup is swallowed, and the caller carries on.
                await App.Navigator.Navigation.PushPopupAsync(pageName);
            }
            catch (Exception)
            {

            }
        }

        public Task RemovePopupPage(PopupPage pageName)
        {
            try
            {
                // Removal is attempted only while a popup is open. Otherwise a 1 ms delay is
                // returned, so callers still get a task to await, and a synchronous error takes
                // the same path.
                if (PopupNavigation.Instance.PopupStack.Any())
                {
                    return App.Navigator.Navigation.RemovePopupPageAsync(pageName);
                }
                else
                {
                    return Task.Delay(1);
                }
            }
            catch (Exception)
            {

                return Task.Delay(1);
            }
        }

        public void RegresarPaginaInicial()
        {
            // Pops the page stack to root only when a popup is open.
            if (PopupNavigation.Instance.PopupStack.Any())
            {
                App.Navigator.PopToRootAsync();
            }
        }

        public async Task NavigationClosePop()
        {
            try
            {

                // Closes every open popup and ignores errors.
                if (PopupNavigation.Instance.PopupStack.Any())
                {
                    await PopupNavigation.Instance.PopAllAsync();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion Methods
    }
}

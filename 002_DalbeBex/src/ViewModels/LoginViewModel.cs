/*
 * Signs a user in with the bound email and password, and opens the recovery or registration pages.
 * Login checks both fields for blank text, shows a loading popup and posts the credentials. It
 * then branches on the response. On success it stores the credentials, the token and the policy
 * number through the security service, loads the home view model and changes the root page. Other
 * view models later read these keys; PromotionsViewModel reads "TOKEN" and "USER".
 */
using DalbeBex.Services;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Models.ResponseModel;
using ServicesZalvirioProtectV2.Models;
using ServicesZalvirioProtectV2.Models.Base;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DalbeBex.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        public LoginViewModel()
        {
            LoginCommand = new Command(Login);
            RecoveryCommand = new Command(Recovery);
            RegisterCommand = new Command(Register);
        }

        string _User = string.Empty;
        public string User
        {
            get => _User;
            set => SetProperty(ref _User, value);
        }

        string _Password = string.Empty;
        public string Password
        {
            get => _Password;
            set => SetProperty(ref _Password, value);
        }

        public ICommand LoginCommand { get; }
        public async void Login()
        {
            // Validation runs before the popup is created, so a blank field shows only its message
            // and leaves no popup to remove.
            if (string.IsNullOrWhiteSpace(User))
            {
                await _IServiceDisplay.ShowAsync("El correo no puede ser vacío.", "Iniciar Sesión", "Entendido");
                return;
            }

            if (string.IsNullOrWhiteSpace(Password))
            {
                await _IServiceDisplay.ShowAsync("La contraseña no puede ser vacía.", "Iniciar Sesión", "Entendido");
                return;
            }

            var _loadingPagina = new Views.Pop.PopLoading();
            try
            {
                await NavegationService.DefaultServicio.NavigatePopUp(_loadingPagina);
                LoginDto requestObject = new LoginDto();
                requestObject.Email = User;
                requestObject.Password = Password;
                ResultBase<LoginResponse> result = await _IRestClient.PostAsync<ResultBase<LoginResponse>>(
                           "https://api.service.example/api/Auth/Login",
                           requestObject, false);

                // There are three outcomes. If success is true, the user proceeds. If success is
                // false, the server's message is shown. A null response shows a generic retry
                // message.
                if (result != null && result.success == true)
                {
                    Analytics.TrackEvent("Inicio Sesion Correcto",new Dictionary<string, string> {
                         { "User", requestObject.Email }
                    });

                    // The key names "USER", "PASSWORD", "TOKEN" and "POLIZA" must match the names
                    // other view models pass to Get.
                    await _ISecurityService.Set("USER", User);
                    await _ISecurityService.Set("PASSWORD", Password);
                    await _ISecurityService.Set("TOKEN", result.token);
                    await _ISecurityService.Set("POLIZA", result.result.poliza.ToString());
                    Locator.LocatorInstance.DefaultServicio._HomeVM.Load();
                    NavegationService.DefaultServicio.CambioRootPagina();
                }
                else if (result != null && result.success == false)
                {
                    Analytics.TrackEvent("Inicio Sesion Incorrecto", new Dictionary<string, string> {
                         { "User", requestObject.Email }
                        ,{"Message", result.message }
                    });
                    await _IServiceDisplay.ShowAsync(result.message, "Información", "Entendido");
                }
                else
                {
                    Analytics.TrackEvent("Inicio Sesion Error", new Dictionary<string, string> {
                         { "User", requestObject.Email }
                    });
                    await _IServiceDisplay.ShowAsync("Ocurrio un error, intente de nuevo por favor...", "Información", "Entendido");
                }
            }
            catch (Exception ex)
            {
                // The crash report is tagged with the typed user, the runtime class name and the
                // method name, so reports can be grouped by screen and action.
                Dictionary<string, string> dicCatalogCrash = new Dictionary<string, string>
                    {
                        { "USER",User },
                        { "CLASE", GetType().Name },
                        { "METODO" ,"Login"}
                    };

                Crashes.TrackError(ex, dicCatalogCrash);
                await _IServiceDisplay.ShowAsync("Ocurrió un error, vuelva a intentarlo","Iniciar Sesión","Entendido");
            }
            finally
            {
                // This runs on every path past validation, and only after any awaited message in
                // the try or catch has finished.
                await NavegationService.DefaultServicio.RemovePopupPage(_loadingPagina);
            }
        }

        public ICommand RecoveryCommand { get; }
        public void Recovery()
        {
            NavegationService.DefaultServicio.Navigate("RecoveryPassword");
        }

        public ICommand RegisterCommand { get; }
        public void Register()
        {
            // The register view model is a shared instance taken from the locator, so its fields
            // are blanked here. Without that, the page would reopen with the previous entries.
            Locator.LocatorInstance.DefaultServicio._RegisterVM.Password = "";
            Locator.LocatorInstance.DefaultServicio._RegisterVM.User = "";
            Locator.LocatorInstance.DefaultServicio._RegisterVM.Poliza = "";
            Locator.LocatorInstance.DefaultServicio._RegisterVM.RFC = "";
            NavegationService.DefaultServicio.Navigate("RegisterPage");
        }
    }
}

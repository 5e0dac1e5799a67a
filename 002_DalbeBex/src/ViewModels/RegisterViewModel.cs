/*
 * Backs the registration form: four bound text fields, a command that validates and submits them,
 * and a command that opens the privacy notice in the browser. Registration first asks the server
 * whether the entered email already has a policy. If it does, the user may replace that policy;
 * otherwise a new account is created. Either successful path copies the email and password into
 * the shared login view model and calls its Login, so sign-in follows straight from registration.
 * A loading popup covers the server calls and is removed in every outcome.
 */
using Microsoft.AppCenter.Crashes;
using Models.ResponseModel;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using DalbeBex.Services;
using ServicesZalvirioProtectV2.Models;
using Xamarin.Forms;
using ServicesZalvirioProtectV2.Models.WebServices.Response;
using ServicesZalvirioProtectV2.Models.Base;
using Xamarin.Essentials;
using DalbeBex.Views.Pop;

namespace DalbeBex.ViewModels
{
    public class RegisterViewModel : BaseViewModel
    {
        /// <summary>
        /// The fields start as empty strings, so the checks in Register see empty text rather than
        /// null until the user types.
        /// </summary>
        private string _Poliza = string.Empty;
        private string _User = string.Empty;
        private string _Password = string.Empty;
        private string _RFC = string.Empty;
        
        public RegisterViewModel()
        {
            // Both commands wrap parameterless methods, so any command parameter from the view is
            // ignored.
            RegisterCommand = new Command(Register);
            AvisoPrivacidadCommand = new Command(AvisoPrivacidadOpen);
        }

        public string Poliza
        {
            get
            {
                return _Poliza;
            }
            set
            {
                SetProperty(ref _Poliza, value);
            }
        }

        public string User
        {
            get
            {
                return _User;
            }
            set
            {
                SetProperty(ref _User, value);
            }
        }

        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                SetProperty(ref _Password, value);
            }
        }

        public string RFC
        {
            get
            {
                return _RFC;
            }
            set
            {
                SetProperty(ref _RFC, value);
            }
        }

        public ICommand RegisterCommand { get; }
        public ICommand AvisoPrivacidadCommand { get; }

        public async void Register()
        {
            // The checks run in the order policy, email, password, RFC. The first empty or
            // whitespace-only field stops the method with its own message, and nothing is sent;
            // every message uses the "Iniciar Sesión" title.
            if (string.IsNullOrWhiteSpace(Poliza))
            {
                await _IServiceDisplay.ShowAsync("El número de poliza no puede ser vacio",
                    "Iniciar Sesión", "Entendido");

                return;
            }

            if (string.IsNullOrWhiteSpace(User))
            {
                await _IServiceDisplay.ShowAsync("El correo no puede ser vacío.",
                    "Iniciar Sesión", "Entendido");

                return;
            }

            if (string.IsNullOrWhiteSpace(Password))
            {
                await _IServiceDisplay.ShowAsync("La contraseña no puede ser vacía.",
                    "Iniciar Sesión", "Entendido");

                return;
            }

            if (string.IsNullOrWhiteSpace(RFC))
            {
                await _IServiceDisplay.ShowAsync("El RFC no puede ser vacío.",
                    "Iniciar Sesión", "Entendido");

                return;
            }

            // Created before the try so that the finally block removes this same instance whatever
            // happens.
            PopLoading _loadingPagina = new PopLoading();

            try
            {
                await NavegationService.DefaultServicio.NavigatePopUp(_loadingPagina);

                StatusEmail requestEmail = new StatusEmail();
                requestEmail.Email = User;
                // Only success == true counts as the email already having a policy; a null
                // response or success false both fall through to creating the user.
                ResultBase<object> userRes = await _IRestClient.PostAsync<ResultBase<object>>
                ("https://api.carinsurance.example/api/Poliza/GetExistPolizaEmail", requestEmail);

                if (userRes != null && userRes.success == true)
                {
                    // Declining ends the method without another message, and finally still removes
                    // the loading popup.
                    if (await _IServiceDisplay.ShowMessageResult("Este correo ya tiene una poliza asociada, ¿desea reemplazar con esta poliza nueva?", "Información"))
                    {
                        RegisterDto requestReplace = new RegisterDto();
                        requestReplace.Email = User;
                        requestReplace.Password = Password;
                        requestReplace.Poliza = Poliza;
                        requestReplace.RFC = RFC;

                        // The replacement request carries the same four fields as a new
                        // registration.
                        var result = await _IRestClient.PostAsync<ResultBase<ResRemplacePoliza>>
                              ("https://api.carinsurance.example/api/Poliza/ReemplacePoliza", requestReplace);

                        // Each server call has three outcomes: success continues to login, an
                        // explicit failure shows the server's message, and a null response shows a
                        // generic retry message.
                        if (result != null && result.success)
                        {
                            // Login reads these properties, so they must be set before it is
                            // called.
                            Locator.LocatorInstance.DefaultServicio._LoginVM.User = User;
                            Locator.LocatorInstance.DefaultServicio._LoginVM.Password = Password;
                            Locator.LocatorInstance.DefaultServicio._LoginVM.Login();
                        }
                        else if (result != null && !result.success)
                        {
                            await _IServiceDisplay.ShowAsync(result.message,
                            "Información", "Entendido");
                        }
                        else
                        {
                            await _IServiceDisplay.ShowAsync("Ocurrio un error, intente de nuevo por favor...",
                           "Información", "Entendido");
                        }
                    }
                }
                else
                {
                    RegisterDto requestDto = new RegisterDto();
                    requestDto.Email = User;
                    requestDto.Password = Password;
                    requestDto.Poliza = Poliza;
                    requestDto.RFC = RFC;

                    var result = await _IRestClient.PostAsync<ResultBase<RegisterRespose>>
                        ("https://api.carinsurance.example/api/Auth/CreateUser", requestDto);

                    if (result != null && result.success)
                    {
                        // Unlike the replace path, creation shows the server's message first and
                        // only then logs in.
                        await _IServiceDisplay.ShowAsync(result.message,
                       "Información", "Entendido");

                        Locator.LocatorInstance.DefaultServicio._LoginVM.User = User;
                        Locator.LocatorInstance.DefaultServicio._LoginVM.Password = Password;
                        Locator.LocatorInstance.DefaultServicio._LoginVM.Login();
                    }
                    else if (result != null && !result.success)
                    {
                        await _IServiceDisplay.ShowAsync(result.message,
                        "Información", "Entendido");
                    }
                    else
                    {
                        await _IServiceDisplay.ShowAsync("Ocurrio un error, intente de nuevo por favor...",
                       "Información", "Entendido");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is sent to App Center Crashes with the entered email, class and
                // method name, and then a generic message is shown.
                Dictionary<string, string> crasheReport = new Dictionary<string, string>()
                    {
                        {"USER" , User},
                        {"CLASE" , GetType().Name},
                        {"METODO" , "Register"}
                    };

                Crashes.TrackError(ex, crasheReport);

                await _IServiceDisplay.ShowAsync("Ocurrió un error, vuelva a intentarlo", "Iniciar Sesión", "Entendido");
            }
            finally
            {
                // Runs on every path, including the return after a declined confirmation.
                await NavegationService.DefaultServicio.RemovePopupPage(_loadingPagina);
            }
        }

        public async void AvisoPrivacidadOpen()
        {
            try
            {
                // Opens the notice in the system-preferred browser; a failure is tracked with
                // "S/N" in the user slot.
                await Browser.OpenAsync("https://www.agency.example/general-5", BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception ex)
            {

                Dictionary<string, string> crasheReport = new Dictionary<string, string>()
                    {
                        {"USER" , "S/N"},
                        {"CLASE" , GetType().Name},
                        {"METODO" , "AvisoPrivacidadOpen"}
                    };

                Crashes.TrackError(ex, crasheReport);

                await _IServiceDisplay.ShowAsync("Ocurrió un error, vuelva a intentarlo", "Información", "Entendido");
            }
        }
    }
}

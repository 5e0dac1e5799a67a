/*
 * Requests a password reset for an email address. Recovery rejects blank input, shows a loading
 * popup, posts the email to the recovery endpoint and shows the server's message. Only a
 * successful response navigates back. On a refusal the user stays on the page with the email still
 * filled in, so they can correct it.
 */
using DalbeBex.Services;
using Microsoft.AppCenter.Crashes;
using ServicesZalvirioProtectV2.Models;
using ServicesZalvirioProtectV2.Models.Base;
using ServicesZalvirioProtectV2.Models.WebServices.Response;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalbeBex.ViewModels
{
    public class RecoveryPasswordViewModel : BaseViewModel
    {
        public RecoveryPasswordViewModel()
        {
            RecoveryCommand = new Command(Recovery);
        }

        string _User = string.Empty;
        public string User
        {
            get => _User;
            set => SetProperty(ref _User, value);
        }

        public ICommand RecoveryCommand { get; }
        public async void Recovery()
        {
            // The check runs before the popup is created, so an empty email returns without any
            // popup to remove.
            if (string.IsNullOrWhiteSpace(User))
            {
                await _IServiceDisplay.ShowAsync("El correo no puede ser vacío.", "Iniciar Sesión", "Entendido");
                return;
            }

            var _loadingPagina = new Views.Pop.PopLoading();
            try
            {
                await NavegationService.DefaultServicio.NavigatePopUp(_loadingPagina);
                RecoveryDto requestObject = new RecoveryDto();
                requestObject.Email = User;
                ResultBase<ResUsuarioRecovery> result = await _IRestClient.PostAsync<ResultBase<ResUsuarioRecovery>>(
                    "https://api.service.example/api/Auth/RecoveryPassword",
                    requestObject, false);
                
                // Both success and refusal show result.message from the server. Only a null
                // response falls through to the generic retry text.
                if (result != null && result.success == true)
                {
                    await _IServiceDisplay.ShowAsync(result.message, "Información", "Entendido");
                    // The message is awaited first, so the page closes only after the user
                    // dismisses it.
                    NavegationService.DefaultServicio.Regresar();
                }
                else if (result != null && result.success == false)
                {
                    await _IServiceDisplay.ShowAsync(result.message, "Información", "Entendido");
                }
                else
                {
                    await _IServiceDisplay.ShowAsync("Ocurrio un error, intente de nuevo por favor...", "Información", "Entendido");
                }
            }
            catch (Exception ex)
            {
                // The report carries the email as typed, the runtime class name and the method
                // name.
                Dictionary<string, string> dicCatalogCrash = new Dictionary<string, string>
                    {
                        { "USER",User },
                        { "CLASE", GetType().Name },
                        { "METODO" ,"Recovery"}
                    };

                Crashes.TrackError(ex, dicCatalogCrash);
                await _IServiceDisplay.ShowAsync("Ocurrió un error, vuelva a intentarlo", "Iniciar Sesión", "Entendido");
            }
            finally
            {
                // The popup is removed on every path past validation, after any awaited message
                // has finished.
                await NavegationService.DefaultServicio.RemovePopupPage(_loadingPagina);
            }
        }
    }
}

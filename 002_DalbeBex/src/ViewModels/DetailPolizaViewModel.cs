/*
 * Backs a policy detail view by turning its commands into actions: opening the policy document and
 * general conditions links in the system browser, passing renewal to the home view model, and
 * replacing the policy. Replacement takes two calls in order: ReemplazarPoliza clears Poliza and
 * RFC and shows the form popup, then EntendidoReemplazarPoliza checks both fields and posts them
 * with the stored user credentials. On success it stores the new policy and changes the root page.
 * Errors in the link openers and in the replacement are sent to App Center Crashes, tagged with
 * the stored user, class and method name.
 */
using DalbeBex.Services;
using DalbeBex.ViewModels;
using DalbeBex.Views;
using DalbeBex.Views.Pop;
using Models.ResponseModel;
using Microsoft.AppCenter.Crashes;
using Rg.Plugins.Popup.Extensions;
using ServicesZalvirioProtectV2.Models;
using ServicesZalvirioProtectV2.Models.Base;
using ServicesZalvirioProtectV2.Models.WebServices.Response;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Essentials;

using Xamarin.Forms;

namespace DalbeBex.ViewModels
{
    public class DetailPolizaViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds the policy whose links the browser commands open. It must be set before those
        /// commands run; if it is null, the access throws inside their try blocks and the error is
        /// only logged.
        /// </summary>
        PolizaInformationHome _Information;

        public PolizaInformationHome Information
        {
            get { return _Information; }
            set { SetProperty(ref _Information, value); }
        }

        bool _PendientePago;

        public bool PendientePago
        {
            get { return _PendientePago; }
            set { SetProperty(ref _PendientePago, value); }
        }

        /// <summary>
        /// Poliza and RFC carry the replacement form's values, start empty and are cleared again
        /// each time ReemplazarPoliza opens the form.
        /// </summary>
        private string _Poliza = "";
        public string Poliza
        {
            get { return _Poliza; }
            set { SetProperty(ref _Poliza, value); }
        }

        private string _RFC = "";
        public string RFC
        {
            get { return _RFC; }
            set { SetProperty(ref _RFC, value); }
        }

        public ICommand DetailPolizaCommand { get; }
        public ICommand CondicionesGeneralesCommand { get; }
        public ICommand RenovarCommand { get; }
        public ICommand RemplacePolizaCommand { get; }
        public ICommand EntendidoRemplacePolizaCommand { get; }

        /// <summary>
        /// Keeps the popup shown by ReemplazarPoliza so that EntendidoReemplazarPoliza can close it
        /// after a successful replacement.
        /// </summary>
        RemplacePoliza _remplacePagina;

        /// <summary>
        /// Each command calls a parameterless method of this class.
        /// </summary>
        public DetailPolizaViewModel()
        {
            DetailPolizaCommand = new Command(DetailPolizaPDF);
            CondicionesGeneralesCommand = new Command(CondicionesGenerales);
            RenovarCommand = new Command(RenovarPoliza);
            RemplacePolizaCommand = new Command(ReemplazarPoliza);
            EntendidoRemplacePolizaCommand = new Command(EntendidoReemplazarPoliza);
        }
        /// <summary>
        /// Any error opening the link is logged to Crashes with user, class and method, and the
        /// user sees no message.
        /// </summary>
        public async void DetailPolizaPDF()
        {
            try
            {
                await Browser.OpenAsync(Information.UrlPoliza, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception ex)
            {
                Dictionary<string, string> _Data = new Dictionary<string, string>
                {
                    { "USER", await _ISecurityService.Get("USER")},
                    { "CLASE", GetType().Name },
                    { "METODO", nameof(DetailPolizaPDF)},
                };

                Crashes.TrackError(ex, _Data);
            }
        }

        public async void CondicionesGenerales()
        {
            try
            {
                await Browser.OpenAsync(Information.UrlCondicionesGenerales, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception ex)
            {
                Dictionary<string, string> _Data = new Dictionary<string, string>
                {
                    { "USER", await _ISecurityService.Get("USER")},
                    { "CLASE", GetType().Name },
                    { "METODO", nameof(CondicionesGenerales)},
                };

                Crashes.TrackError(ex, _Data);
            }
        }

        /// <summary>
        /// Renewal is not handled here; the call goes to the home view model held by the locator's
        /// default service.
        /// </summary>
        public async void RenovarPoliza()
        {
            Locator.LocatorInstance.DefaultServicio._HomeVM.RenovePoliza();
        }

        /// <summary>
        /// Clearing the fields first makes each opening of the form start blank, even after an
        /// earlier failed attempt.
        /// </summary>
        public async void ReemplazarPoliza()
        {
            Poliza = "";
            RFC = "";
            _remplacePagina = new RemplacePoliza();
            await NavegationService.DefaultServicio.NavigatePopUp(_remplacePagina);
        }

        /// <summary>
        /// Called from the form popup, and depends on ReemplazarPoliza having run first so that
        /// _remplacePagina refers to the open form.
        /// </summary>
        public async void EntendidoReemplazarPoliza()
        {

            // Whitespace-only input counts as empty. For example, Poliza "  " shows this message
            // and returns before any loading popup or request.
            if (string.IsNullOrWhiteSpace(Poliza))
            {
                await this._IServiceDisplay.ShowAsync("La póliza no puede ser vacía.", "Reemplazo de Póliza", "Entendido");
                return;
            }

            if (string.IsNullOrWhiteSpace(RFC))
            {
                await this._IServiceDisplay.ShowAsync("El RFC no puede ser vacío.", "Reemplazo de Póliza", "Entendido");
                return;
            }

            // The loading popup is created before try so that finally can remove it whether the
            // request succeeds, fails or throws.
            var _loadingPagina = new PopLoading();

            try
            {
                await NavegationService.DefaultServicio.NavigatePopUp(_loadingPagina);

                // The request sends the signed-in user's stored email and password together with
                // the new policy and RFC.
                RegisterDto requestObject = new RegisterDto()
                {
                    Email = await _ISecurityService.Get("USER"),
                    Password = await _ISecurityService.Get("PASSWORD"),
                    Poliza = Poliza,
                    RFC = RFC
                };

                ResultBase<ResRemplacePoliza> result = await this._IRestClient.PostAsync<ResultBase<ResRemplacePoliza>>(
                    "https://api.protect.example/api/Poliza/ReemplacePoliza", requestObject, false, "");

                // On success the form popup is closed, the new policy is stored under POLIZA, the
                // server message is shown and the root page is changed; finally still removes the
                // loading popup.
                if (result != null && result.success)
                {
                    await NavegationService.DefaultServicio.RemovePopupPage(_remplacePagina);
                    await this._ISecurityService.Set("POLIZA", Poliza);
                    await this._IServiceDisplay.ShowAsync(result.message, "Información", "Entendido");
                    NavegationService.DefaultServicio.CambioRootPagina();
                    return;
                }

                // On a failed result the form stays open so the user can correct the policy or
                // RFC.
                if(result != null && !result.success)
                {
                    await this._IServiceDisplay.ShowAsync(result.message, "Información", "Entendido");
                    return;
                }

                // Reached only when the result is null.
                await this._IServiceDisplay.ShowAsync("Ocurrio un error, intente de nuevo por favor...", "Información", "Entendido");
            }
            catch (Exception ex)
            {
                Dictionary<string, string> _Data = new Dictionary<string, string>
                {
                    { "USER", await _ISecurityService.Get("USER")},
                    { "CLASE", GetType().Name },
                    { "METODO", nameof(EntendidoReemplazarPoliza)},
                };

                Crashes.TrackError(ex, _Data);

                await this._IServiceDisplay.ShowAsync("Ocurrió un error, vuelva a intentarlo", "Iniciar Sesión", "Entendido");
            }
            finally
            {
                await NavegationService.DefaultServicio.RemovePopupPage(_loadingPagina);
            }

        }

    }
}

/*
 * Backs the home screen. Load shows a loading popup and reads the stored user, password, policy
 * and token values from the security service. It posts them for the policy's full information and
 * copies the response into bindable properties. The same response object goes to the detail and
 * account view models through the locator, and the cabin phone goes to the report view model, so
 * those screens show data only after a successful Load. Each command either navigates by page
 * name, seeding shared view model state first, or opens a browser page. PendientePago, set by
 * Load, decides whether renewal opens the payment page.
 */
using Rg.Plugins.Popup.Services;
using ServicesZalvirioProtectV2.Models;
using ServicesZalvirioProtectV2.Models.Base;
using ServicesZalvirioProtectV2.Models.WebServices.Response;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using DalbeBex.Locator;
using DalbeBex.Services;
using DalbeBex.Views;
using DalbeBex.Views.Pop;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Models.ResponseModel;

namespace DalbeBex.ViewModels
{
    public class HomeViewModel : BaseViewModel
    {
        private string _Poliza = string.Empty;

        private int _IdAgencia;

        private bool _PendientePago;

        private string _Nombre = string.Empty;

        private string _Agencia = string.Empty;

        private string _Aseguradora = string.Empty;

        private string _IdAseguradora = string.Empty;

        private string _UrlImageAgencia = "";

        /// <summary>
        /// Stays at this initial value until a successful Load replaces it with the response's
        /// insurer phone.
        /// </summary>
        private string _TelefonoAseguradora = "0000000000";

        /// <summary>
        /// Stays at this initial value until a successful Load replaces it; the same number is also
        /// pushed to the report view model.
        /// </summary>
        private string _TelefonoCabina = "1111111111";

        private string _Vers = "0.0";
        /// <summary>
        /// Creates each command once, bound to its handler method. Vers is built in two steps: with
        /// version "1.2" and build "5" it ends as "Vers: 1.2 Code: 5".
        /// </summary>
        public HomeViewModel()
        {
            DetailPolizaCommand = new Command(DetailPoliza);
            RenovePolizaCommand = new Command(RenovePoliza);
            ContactCommand = new Command(Contact);
            MyAccountCommand = new Command(MyAccount);
            ReportCommand = new Command(Report);
            AvisoPrivacidadCommand = new Command(AvisoPrivacidadOpen);
            Vers = "Vers: " + VersionTracking.CurrentVersion;
            Vers = Vers + " Code: " + VersionTracking.CurrentBuild;
        }

        public string Poliza { get => _Poliza; set => SetProperty(ref _Poliza, value); }

        /// <summary>
        /// Plain auto-property, so unlike the others it raises no change notification. It holds the
        /// first policy entry of the last successful Load, and stays null if that list was empty.
        /// </summary>
        public POLIZA UltimaPoliza { get; set; }

        public string Nombre { get => _Nombre; set => SetProperty(ref _Nombre, value); }

        public string Agencia { get => _Agencia; set => SetProperty(ref _Agencia, value); }

        public string Aseguradora { get => _Aseguradora; set => SetProperty(ref _Aseguradora, value); }

        public string IdAseguradora { get => _IdAseguradora; set => SetProperty(ref _IdAseguradora, value); }

        public int IdAgencia { get => _IdAgencia; set => SetProperty(ref _IdAgencia, value); }

        public bool PendientePago { get => _PendientePago; set => SetProperty(ref _PendientePago, value); }
        public string UrlImageAgencia { get => _UrlImageAgencia; set => SetProperty(ref _UrlImageAgencia, value); }

        public string TelefonoAseguradora { get => _TelefonoAseguradora; set => SetProperty(ref _TelefonoAseguradora, value); }

        public string TelefonoCabina { get => _TelefonoCabina; set => SetProperty(ref _TelefonoCabina, value); }

        public string Vers { get => _Vers; set => SetProperty(ref _Vers, value); }

        public ICommand DetailPolizaCommand { get; }
        public ICommand RenovePolizaCommand { get; }
        public ICommand ContactCommand { get; }
        public ICommand MyAccountCommand { get; }
        public ICommand ReportCommand { get; }
        public ICommand AvisoPrivacidadCommand { get; }
        /// <summary>
        /// async void, so callers cannot await it or see its exceptions. Every failure path ends in
        /// a message box, and the finally block removes the loading popup on every outcome. The
        /// response leads to one of three branches: success, a server-reported failure, or a null
        /// result.
        /// </summary>
        public async void Load()
        {
            PopLoading _loadingPagina = new PopLoading();
            try
            {
                await NavegationService.DefaultServicio.NavigatePopUp(_loadingPagina);
                // Each stored value is awaited in turn. The email also serves as the user identity
                // for push and analytics below.
                PolizaDto peticionPoliza = new PolizaDto()
                {
                    Email = await _ISecurityService.Get("USER"),
                    Password = await _ISecurityService.Get("PASSWORD"),
                    Poliza = await _ISecurityService.Get("POLIZA")
                };
                // Tags the push and analytics sessions with the email, so later events and crash
                // reports from this device are attributed to that user.
                OneSignalSDK.Xamarin.OneSignal.Default.SetExternalUserId(peticionPoliza.Email);
                Microsoft.AppCenter.AppCenter.SetUserId(peticionPoliza.Email);
                var token = await _ISecurityService.Get("TOKEN");
                // Sends the policy request with the stored token. A null return falls to the
                // generic error branch below, and a thrown exception goes to the catch.
                var peticion = await _IRestClient.PostAsync<ResultBase<PolizaInformationHome>>("https://api.policyservice.example/api/Poliza/GetInformationPolizaAll", peticionPoliza, true, token);

                if (peticion != null && peticion.success)
                {
                    Analytics.TrackEvent("Carga Inicio Correcto", new Dictionary<string, string> { { "User", peticionPoliza.Email } });
                    Agencia = peticion.result.Agencia;
                    Nombre = peticion.result.NombreCompleto;
                    Aseguradora = peticion.result.Aseguradora;
                    UrlImageAgencia = peticion.result.AutoEmitidoResponse.Agencia.AgenciaImagen;
                    IdAgencia = peticion.result.AutoEmitidoResponse.Agencia.Id;
                    IdAseguradora = peticion.result.AutoEmitidoResponse.AutoEmitidoIdentificacion.Compania;
                    TelefonoAseguradora = peticion.result.TelefonoAseguradora;
                    // The cabin number is written both here and to the report view model, so the
                    // report screen can dial it without reloading.
                    string numeroCabina = peticion.result.TelefonoCabina;
                    LocatorInstance.DefaultServicio._ReportAlertVM.TelphoneCabina = numeroCabina;
                    TelefonoCabina = numeroCabina;
                    // Only the first policy entry is used. If the list is empty, Poliza,
                    // UltimaPoliza and PendientePago keep their previous values (on a first load:
                    // empty, null and false).
                    if (peticion.result.statusPoliza.POLIZAS.POLIZA.Count > 0)
                    {
                        Poliza = peticion.result.statusPoliza.POLIZAS.POLIZA[0].NUMERO_POLIZA;
                        UltimaPoliza = peticion.result.statusPoliza.POLIZAS.POLIZA[0];
                        PendientePago = UltimaPoliza.MostrarUrlPago;
                    }

                    // Both view models receive the same result instance, not copies, so a change
                    // made through one is visible to the other.
                    LocatorInstance.DefaultServicio._DetailVM.Information = peticion.result;
                    LocatorInstance.DefaultServicio._MyAccountVM.Information = peticion.result;
                }
                else if (peticion != null && !peticion.success)
                {
                    // The server supplied a failure message, so it is shown to the user as is and
                    // also logged with the event.
                    Analytics.TrackEvent("Carga Inicio Incorrecto", new Dictionary<string, string> { { "User", peticionPoliza.Email }, { "Message", peticion.message } });
                    await _IServiceDisplay.ShowAsync(peticion.message, "Información", "Entendido");
                }
                else
                {
                    // A null response carries no message, so a fixed generic text is shown
                    // instead.
                    Analytics.TrackEvent("Carga Inicio Error", new Dictionary<string, string> { { "User", peticionPoliza.Email } });
                    await _IServiceDisplay.ShowAsync("Ocurrio un error, intente de nuevo por favor...", "Información", "Entendido");
                }

            }
            catch (Exception e)
            {
                // Reads USER again inside the catch so the crash report names the user, the class
                // and the method.
                var exceptionProperties = new Dictionary<string, string> { { "USER", await _ISecurityService.Get("USER") }, { "CLASE", this.GetType().Name }, { "METODO", "Load" } };
                Crashes.TrackError(e, exceptionProperties);
                await _IServiceDisplay.ShowAsync("Ocurrió un error, vuelva a intentarlo", "Información", "Entendido");
            }
            finally
            {
                await NavegationService.DefaultServicio.RemovePopupPage(_loadingPagina);
            }
        }

        /// <summary>
        /// Copies PendientePago into the detail view model before navigating, so the detail screen
        /// reflects the value from the last Load.
        /// </summary>
        public async void DetailPoliza()
        {
            LocatorInstance.DefaultServicio._DetailVM.PendientePago = PendientePago;
            DalbeBex.Services.NavegationService.DefaultServicio.Navigate("DetailPoliza");
        }

        /// <summary>
        /// Without a pending payment it only shows a message. Otherwise it opens the payment page
        /// with the current policy number appended as the query value; an empty Poliza appends
        /// nothing. Browser failures here are tracked but, unlike AvisoPrivacidadOpen, show no
        /// message.
        /// </summary>
        public async void RenovePoliza()
        {
            if (!PendientePago)
            {
                Analytics.TrackEvent("Renovacion de Poliza", new Dictionary<string, string> { { "Estatus", "Sin Pagos Pendientes" } });
                await _IServiceDisplay.ShowAsync("Por el momento no tiene pagos pendientes...", "Información", "Entendido");
            }
            else
            {
                try
                {
                    Analytics.TrackEvent("Renovacion de Poliza", new Dictionary<string, string> { { "Estatus", "Con Pagos Pendientes" } });
                    await Xamarin.Essentials.Browser.OpenAsync("https://payments.policyservice.example/ws/PagoEnLinea.aspx?p=" + Poliza, BrowserLaunchMode.SystemPreferred);
                }
                catch (Exception e)
                {
                    var exceptionProperties = new Dictionary<string, string> { { "USER", await _ISecurityService.Get("USER") }, { "CLASE", this.GetType().Name }, { "METODO", "RenovePoliza" } };
                    Crashes.TrackError(e, exceptionProperties);
                }
            }
        }

        public async void Contact()
        {
            Analytics.TrackEvent("Contacto", null);
            DalbeBex.Services.NavegationService.DefaultServicio.Navigate("ContactPage");
        }

        public async void MyAccount()
        {
            Analytics.TrackEvent("Mi cuenta", null);
            DalbeBex.Services.NavegationService.DefaultServicio.Navigate("MyAccount");
        }

        /// <summary>
        /// Resets the assistance and theft flags and the phone on the shared report view model, so
        /// each visit starts clean. TelphoneCabina is left as Load set it.
        /// </summary>
        public async void Report()
        {
            Analytics.TrackEvent("Reporte de Siniestro", null);
            LocatorInstance.DefaultServicio._ReportAlertVM.EnableAsist = false;
            LocatorInstance.DefaultServicio._ReportAlertVM.EnableRobo = false;
            LocatorInstance.DefaultServicio._ReportAlertVM.Telphone = "";
            DalbeBex.Services.NavegationService.DefaultServicio.Navigate("ReportAlertSinisterPage");
        }

        /// <summary>
        /// Opens the privacy notice in the system browser. If opening fails, the error is tracked
        /// with user, class and method, and a retry message is shown.
        /// </summary>
        public async void AvisoPrivacidadOpen()
        {
            Analytics.TrackEvent("Aviso de Privacidad", null);
            try
            {
                await Xamarin.Essentials.Browser.OpenAsync("https://www.policyservice.example/general-5", BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception e)
            {
                var exceptionProperties = new Dictionary<string, string> { { "USER", await _ISecurityService.Get("USER") },
                    { "CLASE", this.GetType().Name }, { "METODO", "AvisoPrivacidadOpen" } };
                Crashes.TrackError(e, exceptionProperties);
                await _IServiceDisplay.ShowAsync("Ocurrió un error, vuelva a intentarlo", "Información", "Entendido");
            }
        }
    }
}

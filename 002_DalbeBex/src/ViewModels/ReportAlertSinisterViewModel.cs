/*
 * Backs the emergency report screen: the user picks one of two incident types, enters a phone
 * number and sends an alert with their location to the server. SendReport validates the form and
 * reads the device's last known location. It then builds the request from credentials in secure
 * storage, the home view model's company, agency and name, and the platform name. A loading popup
 * covers the request and is removed in finally, and on success the page pops back. SelectAsist and
 * SelectRobo keep the two type flags mutually exclusive.
 */
using Microsoft.AppCenter.Crashes;
using Models.ResponseModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Input;
using DalbeBex.Services;
using ServicesZalvirioProtectV2.Models;
using Xamarin.Forms;
using ServicesZalvirioProtectV2.Models.Base;
using Xamarin.Essentials;
using DalbeBex.Views.Pop;

namespace DalbeBex.ViewModels
{
    public class ReportAlertSinisterViewModel : BaseViewModel
    {
        private string _Password = string.Empty;
        private string _Telphone = string.Empty;
        /// <summary>
        /// Both flags start false, so SendReport refuses to send until one of the select commands
        /// has run.
        /// </summary>
        private bool _EnableAsist = false;
        private bool _EnableRobo = false;
        private string _TelphoneCabina = string.Empty;

        public ReportAlertSinisterViewModel()
        {
            SendReportCommand = new Command(SendReport);
            SelectAsistCommand = new Command(SelectAsist);
            SelectRoboCommand = new Command(SelectRobo);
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

        public string Telphone
        {
            get
            {
                return _Telphone;
            }
            set
            {
                SetProperty(ref _Telphone, value);
            }
        }

        public bool EnableAsist
        {
            get
            {
                return _EnableAsist;
            }
            set
            {
                SetProperty(ref _EnableAsist, value);
            }
        }

        public bool EnableRobo
        {
            get
            {
                return _EnableRobo;
            }
            set
            {
                SetProperty(ref _EnableRobo, value);
            }
        }

        public string TelphoneCabina
        {
            get
            {
                return _TelphoneCabina;
            }
            set
            {
                SetProperty(ref _TelphoneCabina, value);
            }
        }

        public ICommand SendReportCommand { get; }
        public ICommand SelectAsistCommand { get; }
        public ICommand SelectRoboCommand { get; }

        public async void SendReport()
        {
            if (EnableAsist == false && EnableRobo == false)
            {
                await _IServiceDisplay.ShowAsync("Seleccione un tipo de siniestro.",
                        "Información", "Entendido");

                return;
            }

            if (string.IsNullOrWhiteSpace(Telphone))
            {
                await _IServiceDisplay.ShowAsync("El Telefono no puede ser vacío.",
                        "Información", "Entendido");

                return;
            }

            // The length must be exactly 10 characters: "5512345678" passes, while "55 1234" stops
            // with the 10-digit message.
            if (Telphone.Length != 10)
            {
                await _IServiceDisplay.ShowAsync("El Telefono debe contener 10 digitos.",
                        "Información", "Entendido");

                return;
            }

            

            PopLoading _loadingPagina = new PopLoading();
            // Declared outside the inner try so that each catch can assign it and the request
            // below can read it.
            Location location;
            try
            {

                try
                {
                    // Asks only for the cached last fix. A null result means no fix is available,
                    // so the user is told to grant location permission and nothing is sent.
                    location = await Geolocation.GetLastKnownLocationAsync();

                    if (location != null)
                    {
                        Console.WriteLine($"Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");
                    }
                    else
                    {
                        await _IServiceDisplay.ShowAsync("Debe de dar acceso al permiso de Localización.",
                                "Información", "Entendido");

                        return;
                    }
                }
                catch (FeatureNotSupportedException)
                {
                    // Unsupported, disabled, denied or other location errors do not stop the
                    // report; it is sent with coordinates 0, 0.
                    location = new Location(0, 0);
                }
                catch (FeatureNotEnabledException)
                {
                    location = new Location(0, 0);
                }
                catch (PermissionException)
                {
                    location = new Location(0, 0);
                }
                catch (Exception)
                {
                    location = new Location(0, 0);
                }

                // The popup appears only after the location lookup, which may already have shown
                // the permission alert.
                await NavegationService.DefaultServicio.NavigatePopUp(_loadingPagina);

                AlertPolizaDto requestObject = new AlertPolizaDto();
                requestObject.Email = await _ISecurityService.Get("USER");
                requestObject.Password = await _ISecurityService.Get("PASSWORD");
                requestObject.Poliza = await _ISecurityService.Get("POLIZA");
                // Written in the invariant culture, so 19.5 stays "19.5" whatever the device's
                // decimal separator.
                requestObject.Latitud = location.Latitude.ToString(CultureInfo.InvariantCulture);
                requestObject.Longitud = location.Longitude.ToString(CultureInfo.InvariantCulture);
                requestObject.Telefono = Telphone;
                requestObject.TelefonoToken = "01";
                // Company, full name and agency come from the shared home view model, which
                // CambioRootPagina loads after login.
                requestObject.IdCompania = Locator.LocatorInstance.DefaultServicio._HomeVM.IdAseguradora;
                requestObject.NombreCompleto = Locator.LocatorInstance.DefaultServicio._HomeVM.Nombre;
                requestObject.IdAgencia = Locator.LocatorInstance.DefaultServicio._HomeVM.IdAgencia;

                // EnableAsist is checked first, so if both flags were set the type would be
                // "AsistenciaVial"; the EnableRobo choice is sent as "Colision".
                if (EnableAsist ==  true)
                {
                    requestObject.TipoEmergencia = "AsistenciaVial";
                }
                else if(EnableRobo == true)
                {
                    requestObject.TipoEmergencia = "Colision";
                }

                // TipoTelefono is set only on Android and iOS; on other platforms it keeps
                // whatever AlertPolizaDto starts with.
                if (Device.RuntimePlatform == "Android")
                {
                    requestObject.TipoTelefono = "Android";
                }

                if (Device.RuntimePlatform == "iOS")
                {
                    requestObject.TipoTelefono = "iOS";
                }

                var result = await _IRestClient.PostAsync<ResultBase<AlertPolizaResponse>>
                    ("https://api.carinsurance.example/api/Poliza/AddAlertPoliza", requestObject);

                // Success shows the server's message and pops back a page, an explicit failure
                // shows the server's message and stays on the page, and a null response shows a
                // generic message.
                if (result != null && result.success)
                {
                    await _IServiceDisplay.ShowAsync(result.message,
                       "Información", "Entendido");

                    NavegationService.DefaultServicio.Regresar();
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
            catch (Exception ex)
            {
                // The crash report reads the stored USER again, awaiting inside the catch.
                Dictionary<string, string> crasheReport = new Dictionary<string, string>()
                {
                    { "USER" , await _ISecurityService.Get("USER") },
                    { "CLASE" , GetType().Name },
                    { "METODO" , "SendReport" }
                };

                Crashes.TrackError(ex, crasheReport);

                await _IServiceDisplay.ShowAsync("Ocurrió un error, vuelva a intentarlo", "Iniciar Sesión", "Entendido");
            }
            finally
            {
                await NavegationService.DefaultServicio.RemovePopupPage(_loadingPagina);
            }
        }

        public void SelectAsist()
        {
            // Selecting one type clears the other, which satisfies the check in SendReport that at
            // least one flag is set.
            EnableAsist = true;
            EnableRobo = false;
        }

        public void SelectRobo()
        {
            EnableAsist = false;
            EnableRobo = true;
        }
    }
}

/*
 * Binds the page to the report-alert view model from the locator and, on a button press, opens the
 * phone dialer with the number in the home view model's TelefonoCabina. Known dialer failures are
 * shown in an alert, and any other exception is also sent to App Center Crashes.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportAlertSinisterPage : ContentPage
    {
        public ReportAlertSinisterPage()
        {
            InitializeComponent();
            // The view model comes from the locator rather than being created here, so the page
            // shows whatever state that instance already holds.
            BindingContext = Locator.LocatorInstance.DefaultServicio._ReportAlertVM;
        }

        /// <summary>
        /// Every exception is caught inside, since an async void handler has no caller that could
        /// observe one.
        /// </summary>
        private async void Button_Clicked(object sender, EventArgs e)
        {
            try
            {
                PhoneDialer.Open(Locator.LocatorInstance.DefaultServicio._HomeVM.TelefonoCabina);
            }
            catch (ArgumentNullException anEx)
            {
                // Number was null or white space
                await DisplayAlert("Información", anEx.Message, "Entendido");
            }
            catch (FeatureNotSupportedException ex)
            {
                // Phone Dialer is not supported on this device.
                await DisplayAlert("Información", ex.Message, "Entendido");
            }
            catch (Exception ex)
            {
                // These tags let the reported error be traced to the user, page and handler.
                var properties = new Dictionary<string, string>
                {
                    { "USER", Locator.LocatorInstance.DefaultServicio._HomeVM.Nombre },
                    { "CLASE", GetType().Name },
                    { "METODO", nameof(Button_Clicked) }
                };

                Crashes.TrackError(ex, properties);

                // The user still gets the raw message after the error has been reported.
                await DisplayAlert("Información", ex.Message, "Entendido");
            }
        }
    }
}

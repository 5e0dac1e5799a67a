/*
 * Lets the user call a phone number from a contact page whose bindings come from the shared home
 * view model. The page has two click handlers. One dials the insurer number held on that view
 * model. The other dials a fixed number. In both handlers, a null-argument or unsupported-feature
 * failure only shows its message in an alert. Any other exception is first reported to App Center
 * Crashes, tagged with the user name, page class and handler name, and then shown in an alert.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactPage : ContentPage
    {
        public ContactPage()
        {
            InitializeComponent();

            // The handlers read the same view model instance, so the number shown through bindings
            // is the one the first button dials.
            this.BindingContext = Locator.LocatorInstance.DefaultServicio._HomeVM;
        }

        private async void Button_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The catch clauses below are ordered from most specific to most general, so the
                // last one only receives failures the first two do not match.
                PhoneDialer.Open(Locator.LocatorInstance.DefaultServicio._HomeVM.TelefonoAseguradora);
            }
            catch (ArgumentNullException alertex)
            {
                await DisplayAlert("Información", alertex.Message, "Entendido");
            }
            catch (FeatureNotSupportedException uwpex)
            {
                await DisplayAlert("Información", uwpex.Message, "Entendido");
            }
            catch (Exception uwpEx)
            {
                // Records who hit the error and in which page and handler, so crash reports can be
                // told apart.
                Dictionary<string, string> Propiedades = new Dictionary<string, string>()
                {
                    {"USER", Locator.LocatorInstance.DefaultServicio._HomeVM.Nombre},
                    {"CLASE", this.GetType().Name},
                    {"METODO", "Button_Clicked"}
                };
                Microsoft.AppCenter.Crashes.Crashes.TrackError(uwpEx, Propiedades);
                await DisplayAlert("Información", uwpEx.Message, "Entendido");
            }

        }
        private async void Button_Clicked2(object sender, EventArgs e)
        {
            try
            {

                // Dials a literal number instead of a view model value, so only the other two
                // catch paths depend on the view model.
                PhoneDialer.Open("5555550100");
            }
            catch (ArgumentNullException anEx)
            {
                await DisplayAlert("Información", anEx.Message, "Entendido");
            }
            catch (FeatureNotSupportedException uwpEx)
            {
                await DisplayAlert("Información", uwpEx.Message, "Entendido");
            }
            catch (Exception uwpEx)
            {
                Dictionary<string, string> Propiedades = new Dictionary<string, string>()
                {
                    {"USER", Locator.LocatorInstance.DefaultServicio._HomeVM.Nombre},
                    {"CLASE", this.GetType().Name},
                    {"METODO", "Button_Clicked2"}
                };
                // The error is reported before the awaited alert, so the report is sent even if
                // the alert is never dismissed.
                Microsoft.AppCenter.Crashes.Crashes.TrackError(uwpEx, Propiedades);
                await DisplayAlert("Información", uwpEx.Message, "Entendido");
            }

        }
    }
}

/*
 * Covers the other signed-in services through the Phone: contact, claim report, promotions, chat
 * and my account. Besides the screen and DeviceLog, the tests look straight into session.Backend,
 * reading the recorded alerts and changing the promotions list between refreshes. Session.Start
 * restarts the phone on the same storage file, which lets a test check what survives a restart,
 * such as the sign-in or the sign-out.
 */
using System.Globalization;
using Xamarin.Essentials;
using Xunit;

namespace DalbeBex.Tests
{
    /// <summary>
    /// Contact, claim report, promotions, chat, my account and signing out.
    /// </summary>
    public class ServiceTests
    {
        [Fact]
        public void Contact_DialsTheInsurerAndTheCustomerNumber()
        {
            using var session = new Session();
            var phone = session.SignedIn().Tap("<Contacto>");

            // The button shows 55 5555 0100, but the dialer must get the ten digits without
            // spaces.
            phone.Tap("<5555550111>").Tap("<55 5555 0100>");
            Assert.Equal(new[] { "Marcando: 5555550111", "Marcando: 5555550100" }, phone.DeviceLog);
        }

        [Fact]
        public void ClaimReport_ChecksItsInputAndTheLocationThenTheBackendRecordsIt()
        {
            using var session = new Session();
            var phone = session.SignedIn().Tap("<Reportar Siniestro>");

            // The checks come in this order: emergency type, empty phone, exactly ten digits
            // (55123 has five), then location.
            phone.Tap("<Enviar>").Alert("Seleccione un tipo de siniestro.");
            phone.Tap("<Robo o Colisión>").Tap("<Enviar>").Alert("El Telefono no puede ser vacío.");
            Assert.Contains("<Robo o Colisión> #FF002C5F", phone.Screen);
            phone.Type("Ingresa número celular a 10 dígitos", "55123").Tap("<Enviar>").Alert("El Telefono debe contener 10 digitos.");
            // This phone was started without --location, so the report stops at the location step.
            phone.Type("Ingresa número celular a 10 dígitos", "5512345678").Tap("<Enviar>").Alert("Debe de dar acceso al permiso de Localización.");
            phone.Tap("5555550122");
            Assert.Equal(new[] { "Marcando: 5555550122" }, phone.DeviceLog);
            // Every refusal happened before the app called AddAlertPoliza, so the backend holds no
            // alert.
            Assert.Empty(session.Backend.State.Alertas);

            // A Spanish device writes decimals with a comma; the coordinates still go with a point.
            var culture = CultureInfo.CurrentCulture;
            // es-ES would write 19.4326 as 19,4326; the assertion below still expects 19.4326, so
            // the app must format the coordinates with a point.
            CultureInfo.CurrentCulture = new CultureInfo("es-ES");
            try
            {
                // The restart passes no --name or --clave, so it relies on the sign-in kept in the
                // storage file. Folio 1 is the alert count after the first Add.
                phone = session.Start("--location", "19.4326,-99.1332").Tap("<Reportar Siniestro>")
                    .Tap("<Asistencia Víal>").Type("Ingresa número celular a 10 dígitos", "5512345678").Tap("<Enviar>")
                    .Alert("Su reporte quedó registrado con el folio 1, en breve lo contactaremos.");
            }
            finally
            {
                // Restored in finally, as a failed alert check would otherwise leave es-ES for the
                // next test, which runs after this one since parallel runs are disabled.
                CultureInfo.CurrentCulture = culture;
            }

            Assert.Contains("<Reportar Siniestro>", phone.Screen);
            var alerta = Assert.Single(session.Backend.State.Alertas);
            // The button Asistencia Víal must send the type AsistenciaVial, and the phone as
            // typed.
            Assert.Equal(("AsistenciaVial", "5512345678", "19.4326", "-99.1332", "Android"),
                (alerta.TipoEmergencia, alerta.Telefono, alerta.Latitud, alerta.Longitud, alerta.TipoTelefono));
            Assert.Equal(("Ana López García", "12", 7, Session.AnaPoliza),
                (alerta.NombreCompleto, alerta.IdCompania, alerta.IdAgencia, alerta.Poliza));
        }

        [Fact]
        public void Promotions_LoadOnTheFirstShowingReloadOnRefreshAndOpenTheirUrl()
        {
            using var session = new Session();
            var phone = session.SignedIn();
            phone.Do("tab 3");
            Assert.Contains("10% en tu renovación", phone.Screen);
            Assert.Contains("Servicio de grúa gratis", phone.Screen);

            phone.Tap("(tocar)");
            Assert.Equal(new[] { "Navegador: https://www.insurer.example/promociones/renovacion" }, phone.DeviceLog);

            // GetAll returns this same list, so removing one leaves one promotion after the
            // refresh and no empty message; clearing it below brings that message.
            session.Backend.Promociones.RemoveAt(0);
            phone.Tap("(actualizar)");
            Assert.DoesNotContain("10% en tu renovación", phone.Screen);
            Assert.DoesNotContain("Por el momento no hay promociones...", phone.Screen);

            session.Backend.Promociones.Clear();
            phone.Tap("(actualizar)");
            Assert.Contains("Por el momento no hay promociones...", phone.Screen);
        }

        [Fact]
        public void Chat_ShowsTheAndroidChatPage()
        {
            using var session = new Session();
            var phone = session.SignedIn();
            phone.Do("tab 2");

            Assert.Contains("<h3>Chat</h3>", phone.Screen);
            Assert.DoesNotContain("viewport-fit", phone.Screen);
        }

        [Fact]
        public void MyAccount_ShowsTheHolderAndSignsOutOnlyOnSi()
        {
            using var session = new Session();
            var phone = session.SignedIn().Tap("<Mi Cuenta>");
            foreach (var text in new[] { "Ana López García", Session.Ana, "5512345678" })
                Assert.Contains(text, phone.Screen);

            // NO keeps the session, and USER stays in secure storage.
            phone.Tap("<Cerrar Sesión>").Alert("¿Desea cerrar sesión?", "NO");
            Assert.Contains("<Cerrar Sesión>", phone.Screen);
            Assert.Equal(Session.Ana, SecureStorage.GetAsync("USER").Result);

            phone.Tap("<Cerrar Sesión>").Alert("¿Desea cerrar sesión?", "SI");
            Assert.Contains("<Iniciar Sesión>", phone.Screen);
            Assert.Null(SecureStorage.GetAsync("USER").Result);
            phone.Tap("<Iniciar Sesión>");
            Assert.Contains("<Ingresar>", phone.Screen);

            // A new phone without credentials on the same storage opens at sign-in, so the
            // sign-out lasts across a restart.
            Assert.Contains("<Iniciar Sesión>", session.Start().Screen);
        }
    }
}

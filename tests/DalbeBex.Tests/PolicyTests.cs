/*
 * Drives the signed-in app through the Phone by visible text. Each test opens its own Session,
 * lets SignedIn register Ana and start the phone with her credentials, then taps and types with
 * the PhoneTouch helpers on the numbered screen lines. Alert both checks the open message and
 * dismisses it, so a chain of taps stops at the first alert that differs. Opened pages are checked
 * as exact Navegador lines in DeviceLog, so their number and order matter as well as their text.
 */
using Xamarin.Essentials;
using Xunit;

namespace DalbeBex.Tests
{
    /// <summary>
    /// Home, policy detail with its documents and payment, replacing the policy.
    /// </summary>
    public class PolicyTests
    {
        [Fact]
        public void Home_ShowsTheHoldersPolicyAndOpensThePrivacyNotice()
        {
            using var session = new Session();
            var phone = session.SignedIn();

            foreach (var text in new[] { "(imagen: https://images.insurer.example/agencias/7.png)", "Ana López García",
                Session.AnaPoliza, "Seguros Cumbre", "Agencia Norte", "Vers: 1.0.0 Code: 0" })
                Assert.Contains(text, phone.Screen);

            phone.Tap("Aviso de Privacidad");
            Assert.Contains("Navegador: https://www.policyservice.example/general-5", phone.DeviceLog);
        }

        [Fact]
        public void Detail_ShowsThePolicyOpensItsDocumentsAndThePendingPayment()
        {
            using var session = new Session();
            var phone = session.SignedIn().Tap("<Detalle de Póliza>");

            foreach (var text in new[] { "Ana López García", Session.AnaPoliza, "Seguros Cumbre", "3N1CN8AE1ML800001",
                "Agencia Norte", "Nissan Versa Advance 2021", "<Pagar Póliza> #FF002C5F" })
                Assert.Contains(text, phone.Screen);

            phone.Tap("<Ver Detalle de Póliza>").Tap("<Ver Condiciones Generales>").Tap("<Pagar Póliza>");
            // Equal on the whole log: each of the three taps must open exactly one page, in tap
            // order, with nothing else logged since sign-in.
            Assert.Equal(new[]
            {
                "Navegador: https://docs.insurer.example/poliza/100200300.pdf",
                "Navegador: https://docs.insurer.example/condiciones/auto.pdf",
                "Navegador: https://payments.policyservice.example/ws/PagoEnLinea.aspx?p=100200300"
            }, phone.DeviceLog);
        }

        [Fact]
        public void FinancedPolicy_HasNoPaymentToOpenAndAgencyWithoutImageShowsTheLogo()
        {
            using var session = new Session();
            // Ana's account is registered against Luis's policy, which CreateUser accepts because
            // the RFC given is that policy holder's.
            var phone = session.SignedIn(Session.LuisPoliza, Session.LuisRfc);

            Assert.Contains("(imagen: ic_LogoInicio.png)", phone.Screen);
            // Grey here, where Ana's policy shows the button in #FF002C5F.
            Assert.Contains("<Pagar Póliza> #FF808080", phone.Screen);
            phone.Tap("<Pagar Póliza>").Alert("Por el momento no tiene pagos pendientes...");
            // The tap ends in an alert instead of a browser, so nothing reaches the log.
            Assert.Empty(phone.DeviceLog);
        }

        [Fact]
        public void ReplacePolicy_ChecksTheFieldsKeepsThePopupOnRefusalAndRebuildsHome()
        {
            using var session = new Session();
            var phone = session.SignedIn().Tap("<Detalle de Póliza>").Tap("<Reemplazar mi Auto/Póliza>");

            // The app checks an empty policy, then an empty RFC, and only then asks the backend,
            // whose ValidarPoliza refuses Ana's RFC for Luis's policy.
            phone.Tap("<Reemplazar>").Alert("La póliza no puede ser vacía.");
            phone.Type("Número de póliza", Session.LuisPoliza).Tap("<Reemplazar>").Alert("El RFC no puede ser vacío.");
            phone.Type("RFC", Session.AnaRfc).Tap("<Reemplazar>").Alert("El RFC no corresponde a la póliza.");
            // After a refusal the replace popup is still open.
            Assert.Contains("<Reemplazar>", phone.Screen);

            phone.Type("RFC", Session.LuisRfc).Tap("<Reemplazar>").Alert("Su póliza fue reemplazada por la 400500600.");
            // The new policy must also be stored under POLIZA, not only shown.
            Assert.Equal(Session.LuisPoliza, SecureStorage.GetAsync("POLIZA").Result);
            Assert.Contains("Luis Alberto Méndez Ruiz", phone.Screen);
            Assert.Contains(Session.LuisPoliza, phone.Screen);
        }
    }
}

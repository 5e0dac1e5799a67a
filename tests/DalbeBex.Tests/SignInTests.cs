/*
 * Exercises the sign-in, registration and password-recovery screens end to end, driving a phone
 * through a Session and then inspecting its backend state. Each test owns its Session in a using
 * block, so it is disposed when the test ends. Buttons are tapped and named fields typed in, and
 * alerts are expected in a fixed order, so each expected message is the first check that still
 * fails. Moving a check in the app changes which alert appears first. After success, the tests
 * assert on the screen text, SecureStorage and the backend's user records.
 */
using Xamarin.Essentials;
using Xunit;

namespace DalbeBex.Tests
{
    /// <summary>
    /// Signing in, registering and recovering the password.
    /// </summary>
    public class SignInTests
    {
        [Fact]
        public void Login_ChecksTheFieldsThenSavesTheSessionAndOpensHome()
        {
            using var session = new Session();
            session.RegisterAna();
            var phone = session.Start().Tap("<Iniciar Sesión>");

            // With every field empty, the email is checked before the password, so only the email
            // alert appears.
            phone.Tap("<Ingresar>").Alert("El correo no puede ser vacío.");
            phone.Type("Correo electrónico", Session.Ana).Tap("<Ingresar>").Alert("La contraseña no puede ser vacía.");
            // A wrong password for a known email gives one combined message that does not say
            // which of the two was wrong.
            phone.Type("Contraseña", "otra").Tap("<Ingresar>").Alert("Correo o contraseña incorrectos.");
            phone.Type("Contraseña", Session.Clave).Tap("<Ingresar>");

            Assert.Contains("Ana López García", phone.Screen);
            // A successful login stores four values in SecureStorage: user, password, the
            // backend's token for that user and the policy number. The token must equal the
            // backend's current one.
            Assert.Equal(Session.Ana, SecureStorage.GetAsync("USER").Result);
            Assert.Equal(Session.Clave, SecureStorage.GetAsync("PASSWORD").Result);
            Assert.Equal(session.Backend.State.Usuarios[Session.Ana].Token, SecureStorage.GetAsync("TOKEN").Result);
            Assert.Equal(Session.AnaPoliza, SecureStorage.GetAsync("POLIZA").Result);
        }

        [Fact]
        public void Register_ChecksEachFieldInOrderAndThePolicyThenSignsIn()
        {
            using var session = new Session();
            var phone = session.Start().Tap("<Registrarme>");

            // The privacy notice opens the browser, which shows up in the device log rather than
            // on the screen.
            phone.Tap("Aviso de Privacidad");
            Assert.Contains("Navegador: https://www.agency.example/general-5", phone.DeviceLog);

            // Emptiness is checked in the order policy, email, password, RFC. Only then does the
            // backend check that the policy exists ("999" fails) and that the RFC belongs to that
            // policy (another holder's RFC fails).
            phone.Tap("<Registrarme>").Alert("El número de poliza no puede ser vacio");
            phone.Type("Número de póliza", "999").Tap("<Registrarme>").Alert("El correo no puede ser vacío.");
            phone.Type("Correo electrónico", Session.Ana).Tap("<Registrarme>").Alert("La contraseña no puede ser vacía.");
            phone.Type("Contraseña", Session.Clave).Tap("<Registrarme>").Alert("El RFC no puede ser vacío.");
            phone.Type("RFC", Session.AnaRfc).Tap("<Registrarme>").Alert("La póliza 999 no existe.");
            phone.Type("Número de póliza", Session.AnaPoliza).Type("RFC", Session.LuisRfc).Tap("<Registrarme>")
                .Alert("El RFC no corresponde a la póliza.");
            // A successful registration signs in directly, so the holder's name appears and the
            // backend links the email to the policy.
            phone.Type("RFC", Session.AnaRfc).Tap("<Registrarme>").Alert("Registro exitoso, bienvenido.");

            Assert.Contains("Ana López García", phone.Screen);
            Assert.Equal(Session.AnaPoliza, session.Backend.State.Usuarios[Session.Ana].Poliza);
        }

        [Fact]
        public void Register_WithAnEmailThatHasAPolicy_AsksToReplaceIt()
        {
            using var session = new Session();
            session.RegisterAna();
            var phone = session.Start().Tap("<Registrarme>")
                .Type("Número de póliza", Session.LuisPoliza).Type("Correo electrónico", Session.Ana)
                .Type("Contraseña", Session.Clave).Type("RFC", Session.LuisRfc);

            // Answering NO leaves the stored policy unchanged and stays on the registration form,
            // so the same filled form can be submitted again.
            phone.Tap("<Registrarme>").Alert("Este correo ya tiene una poliza asociada, ¿desea reemplazar con esta poliza nueva?", "NO");
            Assert.Equal(Session.AnaPoliza, session.Backend.State.Usuarios[Session.Ana].Poliza);
            Assert.Contains("== Registro ==", phone.Screen);

            // Answering SI moves the email to the new policy and signs in as that policy's holder.
            phone.Tap("<Registrarme>").Alert("Este correo ya tiene una poliza asociada, ¿desea reemplazar con esta poliza nueva?", "SI");
            Assert.Equal(Session.LuisPoliza, session.Backend.State.Usuarios[Session.Ana].Poliza);
            Assert.Contains("Luis Alberto Méndez Ruiz", phone.Screen);
        }

        [Fact]
        public void RecoverPassword_GoesBackOnlyForARegisteredEmail()
        {
            using var session = new Session();
            session.RegisterAna();
            var phone = session.Start().Tap("<Iniciar Sesión>").Tap("Recuperar Contraseña");

            // Recovery checks for an empty email first, then for registration; an unknown address
            // keeps the user on the recovery screen.
            phone.Tap("<Recuperar Contraseña>").Alert("El correo no puede ser vacío.");
            phone.Type("Correo electrónico", "nadie@example.com").Tap("<Recuperar Contraseña>").Alert("El correo no está registrado.");
            Assert.Contains("== Recuperar Contraseña ==", phone.Screen);

            // For a registered email, the alert names the address and the app returns to the login
            // screen.
            phone.Type("Correo electrónico", Session.Ana).Tap("<Recuperar Contraseña>").Alert("Enviamos su contraseña a ana@example.com.");
            Assert.Contains("<Ingresar>", phone.Screen);
        }
    }
}

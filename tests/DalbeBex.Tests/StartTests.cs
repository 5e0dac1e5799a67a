/*
 * Covers what the app shows at launch: the start page without a saved session, the home tabs when
 * a session is saved, and sign-in from handed-over credentials. Calling Start again within the
 * same Session reopens the app, so whatever an earlier start saved carries over.
 */
using Xamarin.Essentials;
using Xunit;

namespace DalbeBex.Tests
{
    /// <summary>
    /// Opening the app, with and without a saved session or handed-over credentials.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void WithoutSession_StartPageOpensLoginAndAnEmptyRegister()
        {
            using var session = new Session();
            var phone = session.Start();
            Assert.Contains("<Registrarme>", phone.Screen);

            phone.Tap("<Iniciar Sesión>");
            Assert.Contains("<Ingresar>", phone.Screen);

            // Going back returns from login to the start page, so register can be opened in the
            // same launch.
            phone.Do("back");
            phone.Tap("<Registrarme>");
            Assert.Contains("== Registro ==", phone.Screen);
            // Nothing follows the label, so the policy and RFC fields start empty.
            Assert.Contains("] Número de póliza: \n", phone.Screen);
            Assert.Contains("] RFC: \n", phone.Screen);
        }

        [Fact]
        public void SavedSession_OpensHomeWithTheHoldersData()
        {
            using var session = new Session();
            session.RegisterAna();
            session.Start().Tap("<Iniciar Sesión>")
                .Type("Correo electrónico", Session.Ana).Type("Contraseña", Session.Clave).Tap("<Ingresar>");

            var phone = session.Start();

            Assert.Contains("tab 1 Inicio (actual) | tab 2 Chat | tab 3 Promociones", phone.Screen);
            Assert.Contains("Ana López García", phone.Screen);
        }

        [Fact]
        public void HandedOverCredentials_SignInOnceThenTheSavedSessionIsUsed()
        {
            using var session = new Session();
            var phone = session.SignedIn();

            Assert.Contains("Ana López García", phone.Screen);
            // After the handed-over sign-in, both values are expected to be gone from that
            // preference store.
            Assert.Null(Preferences.Get("name", null, "AndroidExamplePref"));
            Assert.Null(Preferences.Get("clave", null, "AndroidExamplePref"));

            string token = session.Backend.State.Usuarios[Session.Ana].Token;
            phone = session.Start();
            Assert.Contains("Ana López García", phone.Screen);
            // Relaunching must not change the user's token in the backend.
            Assert.Equal(token, session.Backend.State.Usuarios[Session.Ana].Token);
        }

        [Fact]
        public void SavedSessionWhoseTokenTheBackendRefuses_ShowsTheGenericError()
        {
            using var session = new Session();
            session.SignedIn();
            // Overwriting the backend token makes the saved one mismatch, so the next start shows
            // the generic error instead of home.
            session.Backend.State.Usuarios[Session.Ana].Token = "otro";

            session.Start().Alert("Ocurrio un error, intente de nuevo por favor...");
        }
    }
}

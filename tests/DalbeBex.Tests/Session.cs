using System;
using System.IO;
using System.Linq;
using DalbeBex.Phone;
using Microsoft.AspNetCore.Builder;
using ProtectApi;
using ServicesZalvirioProtectV2.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalbeBex.Tests
{
    /// <summary>
    /// One test's world: the backend stand-in on a free loopback port, the app's RestClient
    /// pointed at it, and a device storage file of its own.
    /// </summary>
    public sealed class Session : IDisposable
    {
        public const string Ana = "ana@example.com";
        public const string AnaPoliza = "100200300";
        public const string AnaRfc = "LOGA800101AB1";
        public const string LuisPoliza = "400500600";
        public const string LuisRfc = "MERL750505CD2";
        public const string Clave = "secreta1";

        readonly WebApplication _api;
        readonly string _storage = Path.GetTempFileName();
        Phone.Phone _phone;

        public Session()
        {
            File.Delete(_storage);
            _api = ProtectApiHost.Build(new[] { "--port", "0" });
            _api.StartAsync().Wait();
            Environment.SetEnvironmentVariable("DALBEBEX_API_URL", _api.Urls.First());
            Backend = (Backend)_api.Services.GetService(typeof(Backend));
        }

        public Backend Backend { get; }

        /// <summary>
        /// Opens the app as a new process would, with the phone's own arguments.
        /// </summary>
        public Phone.Phone Start(params string[] args)
        {
            _phone?.Dispose();
            _phone = Phone.Phone.Start(TextWriter.Null, new[] { "--storage", _storage }.Concat(args).ToArray());
            return _phone;
        }

        /// <summary>
        /// Ana registered in the backend with the policy, as if through the register page.
        /// </summary>
        public void RegisterAna(string poliza = AnaPoliza, string rfc = AnaRfc)
        {
            Backend.CreateUser(new RegisterDto { Email = Ana, Password = Clave, Poliza = poliza, RFC = rfc });
        }

        /// <summary>
        /// Ana registered with the insurer's policy and signed in through Android's handed-over
        /// credentials: the app opens at home.
        /// </summary>
        public Phone.Phone SignedIn(string poliza = AnaPoliza, string rfc = AnaRfc, params string[] args)
        {
            RegisterAna(poliza, rfc);
            return Start(new[] { "--name", Ana, "--clave", Clave }.Concat(args).ToArray());
        }

        public void Dispose()
        {
            _phone?.Dispose();
            _api.StopAsync().Wait();
            Environment.SetEnvironmentVariable("DALBEBEX_API_URL", null);
            File.Delete(_storage);
        }
    }

    public static class PhoneTouch
    {
        /// <summary>
        /// The number of the first numbered line that holds the text.
        /// </summary>
        public static int Find(this Phone.Phone phone, string text)
        {
            var line = phone.Screen.Split('\n').FirstOrDefault(l => l.StartsWith("[") && l.Contains(text))
                ?? throw new Xunit.Sdk.XunitException("No line with '" + text + "' on:\n" + phone.Screen);
            return int.Parse(line.Substring(1, line.IndexOf(']') - 1));
        }

        public static Phone.Phone Tap(this Phone.Phone phone, string text)
        {
            phone.Do(phone.Find(text).ToString());
            return phone;
        }

        public static Phone.Phone Type(this Phone.Phone phone, string placeholder, string text)
        {
            phone.Do(phone.Find(placeholder + ":") + " " + text);
            return phone;
        }

        /// <summary>
        /// Asserts that an alert with this message is open, then dismisses it with its button.
        /// </summary>
        public static Phone.Phone Alert(this Phone.Phone phone, string message, string button = "Entendido")
        {
            Assert.Contains("\n" + message + "\n", phone.Screen.Replace("\r", ""));
            return phone.Tap("<" + button + ">");
        }
    }
}

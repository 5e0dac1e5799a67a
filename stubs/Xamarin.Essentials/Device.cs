// The device stand-in: the Xamarin.Essentials members the app calls, with the package's
// signatures, for the phone stand-in (stubs/Phone). Preferences and secure storage live in one
// JSON file, the browser and the dialer say what they open, the last-known location is the one
// the phone was given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    /// <summary>
    /// What the phone stand-in sets up before the app starts.
    /// </summary>
    public static class PhoneDevice
    {
        public static string StorageFile { get; set; } = Path.Combine(Path.GetTempPath(), "dalbebex-phone.json");

        public static Location LastKnownLocation { get; set; }

        public static Assembly AppAssembly { get; set; }

        /// <summary>
        /// Receives one line for each page the browser opens and each number the dialer dials.
        /// </summary>
        public static Action<string> Output { get; set; } = Console.WriteLine;
    }

    class Storage
    {
        public Dictionary<string, Dictionary<string, string>> Preferences { get; set; } = new Dictionary<string, Dictionary<string, string>>();
        public Dictionary<string, string> Secure { get; set; } = new Dictionary<string, string>();

        public static Storage Load()
        {
            return File.Exists(PhoneDevice.StorageFile)
                ? JsonConvert.DeserializeObject<Storage>(File.ReadAllText(PhoneDevice.StorageFile))
                : new Storage();
        }

        public void Save()
        {
            File.WriteAllText(PhoneDevice.StorageFile, JsonConvert.SerializeObject(this, Formatting.Indented));
        }

        public Dictionary<string, string> Shared(string sharedName)
        {
            if (!Preferences.TryGetValue(sharedName, out var values))
            {
                Preferences[sharedName] = values = new Dictionary<string, string>();
            }
            return values;
        }
    }

    public static class Preferences
    {
        public static string Get(string key, string defaultValue, string sharedName)
        {
            return Storage.Load().Shared(sharedName).TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void Set(string key, string value, string sharedName)
        {
            var storage = Storage.Load();
            storage.Shared(sharedName)[key] = value;
            storage.Save();
        }

        public static void Remove(string key, string sharedName)
        {
            var storage = Storage.Load();
            storage.Shared(sharedName).Remove(key);
            storage.Save();
        }
    }

    public static class SecureStorage
    {
        public static Task<string> GetAsync(string key)
        {
            return Task.FromResult(Storage.Load().Secure.TryGetValue(key, out var value) ? value : null);
        }

        /// <summary>
        /// The value sits in plain text in the shared JSON file, where Xamarin.Essentials encrypts
        /// it through the platform's key store.
        /// </summary>
        public static Task SetAsync(string key, string value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            var storage = Storage.Load();
            storage.Secure[key] = value;
            storage.Save();
            return Task.CompletedTask;
        }

        public static void RemoveAll()
        {
            var storage = Storage.Load();
            storage.Secure.Clear();
            storage.Save();
        }
    }

    public static class VersionTracking
    {
        /// <summary>
        /// Records nothing, unlike Xamarin.Essentials, which stores the running version and build
        /// in its version history.
        /// </summary>
        public static void Track()
        {
        }

        /// <summary>
        /// Read from the app assembly's version, and null while AppAssembly is unset, where
        /// Xamarin.Essentials reads the installed package's version.
        /// </summary>
        public static string CurrentVersion => PhoneDevice.AppAssembly?.GetName().Version.ToString(3);

        public static string CurrentBuild => PhoneDevice.AppAssembly?.GetName().Version.Revision.ToString();
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri)
        {
            return OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
        }

        /// <summary>
        /// Only writes the address to PhoneDevice.Output, where Xamarin.Essentials opens a browser;
        /// the launch mode is ignored.
        /// </summary>
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            PhoneDevice.Output("Navegador: " + new Uri(uri).OriginalString);
            return Task.CompletedTask;
        }
    }

    public static class PhoneDialer
    {
        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                throw new ArgumentNullException(nameof(number));

            PhoneDevice.Output("Marcando: " + number);
        }
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Altitude { get; set; }
    }

    public static class Geolocation
    {
        public static Task<Location> GetLastKnownLocationAsync()
        {
            return Task.FromResult(PhoneDevice.LastKnownLocation);
        }
    }

    public static class Permissions
    {
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
    }

    public class FeatureNotEnabledException : InvalidOperationException
    {
    }

    public class PermissionException : UnauthorizedAccessException
    {
        public PermissionException(string message) : base(message)
        {
        }
    }
}

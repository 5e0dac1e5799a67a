// The phone stand-in's platform: what Xamarin.Forms asks of Android, answered on one main loop.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DalbeBex.Phone
{
    /// <summary>
    /// The UI thread: whatever the app posts runs here, in order, when the phone pumps.
    /// </summary>
    class MainLoop : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback Callback, object State)> _queue = new();

        public int ThreadId { get; set; }

        public override void Post(SendOrPostCallback d, object state) => _queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Environment.CurrentManagedThreadId == ThreadId)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            Post(s => { d(s); done.Set(); }, state);
            done.Wait();
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>
        /// Runs what is queued, waiting up to the given time for the first item.
        /// </summary>
        public bool RunPending(int waitMilliseconds)
        {
            bool any = false;
            while (_queue.TryTake(out var item, any ? 0 : waitMilliseconds))
            {
                item.Callback(item.State);
                any = true;
            }
            return any;
        }
    }

    class PhonePlatform : IPlatformServices, ISystemResourcesProvider
    {
        readonly MainLoop _loop;

        public PhonePlatform(MainLoop loop) => _loop = loop;

        public bool IsInvokeRequired => Environment.CurrentManagedThreadId != _loop.ThreadId;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always Light here, while Android reports the device's dark or light setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => _loop.Post(_ => action(), null);

        public Ticker CreateTicker() => new PhoneTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(input)));

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small or NamedSize.Caption => 12,
            NamedSize.Medium or NamedSize.Subtitle => 16,
            NamedSize.Large or NamedSize.Header => 20,
            NamedSize.Title => 22,
            _ => 14
        };

        /// <summary>
        /// Every name gives Color.Default here, while on Android the names of the platform's
        /// built-in colours give those colours.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Nothing is downloaded: every URI gives an empty stream, where Android fetches the
        /// resource over HTTP.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult(Stream.Null);

        public IIsolatedStorageFile GetUserStoreForApplication() => new AppStore();

        public void OpenUriAction(Uri uri) => Xamarin.Essentials.Browser.OpenAsync(uri.OriginalString);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Task.Delay(interval).ContinueWith(_ => _loop.Post(__ =>
            {
                if (callback())
                    StartTimer(interval, callback);
            }, null));
        }

        public void QuitApplication()
        {
        }

        /// <summary>
        /// Every view measures as an empty size here, while Android measures the native control.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        /// <summary>
        /// Empty here, while Android fills it with the system text styles behind Device.Styles.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        /// <summary>
        /// The app's private files (Xamarin.Forms keeps its image cache there), in the temp folder.
        /// </summary>
        class AppStore : IIsolatedStorageFile
        {
            static readonly string Root = Path.Combine(Path.GetTempPath(), "dalbebex-phone-files");

            static string Full(string path) => Path.Combine(Root, path);

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult<DateTimeOffset>(File.GetLastWriteTimeUtc(Full(path)));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
                Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }

        /// <summary>
        /// Nothing is drawn, so animations get no frames.
        /// </summary>
        class PhoneTicker : Ticker
        {
            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }
    }
}

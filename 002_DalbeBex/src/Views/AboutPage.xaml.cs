/*
 * Shows HTML embedded in the assembly in a web view. The constructor picks an Android or iOS
 * resource, reads it into a string and hands it over as inline HTML. Each time the page appears,
 * it sets Android's soft-keyboard mode.
 */
using DalbeBex.ViewModels;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Views
{
    [DesignTimeVisible(false)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();

            var htmlSource = new HtmlWebViewSource();
            var assembly = typeof(AboutPage).GetTypeInfo().Assembly;
            // Any platform other than Android gets the iOS resource.
            string file = Device.RuntimePlatform == "Android" ? "DalbeBex.htmlchat.txt" : "DalbeBex.htmlchatios.txt";
            // Returns null for an unknown resource name, which makes the StreamReader constructor
            // throw.
            Stream stream = assembly.GetManifestResourceStream(file);

            string text = "";
            using (var reader = new StreamReader(stream))
            {
                text = reader.ReadToEnd();
            }
            htmlSource.Html = text;
            webView.Source = htmlSource;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This applies to the whole application, so the window shrinks rather than pans when
            // the keyboard opens.
            Xamarin.Forms.Application.Current.On<Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize);
        }
    }
}

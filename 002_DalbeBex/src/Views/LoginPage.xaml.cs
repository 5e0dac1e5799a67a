using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalbeBex;

namespace DalbeBex.Views {
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class LoginPage : global::Xamarin.Forms.ContentPage {
        
        public LoginPage() {
            this.InitializeComponent();
            (Xamarin.Forms.Application.Current.MainPage as NavigationPage).BarBackgroundColor = Color.FromHex("#000066");
            this.BindingContext = Locator.LocatorInstance.DefaultServicio._LoginVM;
        }
    }
}

/*
 * Page that builds its compiled XAML layout, then binds it to an account view model taken from a
 * shared locator.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MyAccount : ContentPage
	{
		public MyAccount ()
		{
			InitializeComponent ();


            #region Bindings
            // Assigned after InitializeComponent, so the controls already built from XAML inherit
            // this binding context.
            BindingContext = Locator.LocatorInstance.DefaultServicio._MyAccountVM;
            #endregion
        }
	}
}

/*
 * Binds the page to the promotions view model from the locator and, each time the page appears,
 * asks that view model to load promotions if its list is still empty.
 */
using DalbeBex.Locator;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalbeBex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionsPage : ContentPage
    {
        public PromotionsPage ()
		{
			InitializeComponent ();
            BindingContext = LocatorInstance.DefaultServicio._PromotionsVM;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Loading runs only while the list is empty, so coming back to the page after items
            // have loaded keeps them instead of fetching again.
            if (LocatorInstance.DefaultServicio._PromotionsVM.ListPromotions.Count == 0)
            {
                LocatorInstance.DefaultServicio._PromotionsVM.Load();
            }

        }
    }
}

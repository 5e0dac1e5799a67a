using Xamarin.Forms;

namespace DalbeBex.Views
{
    /// <summary>
    /// Sender of the "AddItem" message that ItemsViewModel listens for; no screen opens it.
    /// </summary>
    public class NewItemPage : ContentPage
    {
    }
}

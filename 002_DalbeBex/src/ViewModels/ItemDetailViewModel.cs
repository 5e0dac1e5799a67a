/*
 * Holds one item and uses its text as the page title.
 */
using DalbeBex.Models;

namespace DalbeBex.ViewModels
{
    public class ItemDetailViewModel : BaseViewModel
    {
        public Item Item { get; set; }
        public ItemDetailViewModel(Item item = null)
        {
            // A null item gives a null Title.
            Title = item?.Text;
            Item = item;
        }
    }
}

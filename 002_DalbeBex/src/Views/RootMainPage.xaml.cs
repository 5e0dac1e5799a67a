/*
 * Code-behind for a tabbed page, hidden from the designer, whose content is built from XAML.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace DalbeBex.Views
{
    [DesignTimeVisible(false)]
    public partial class RootMainPage : TabbedPage
    {
        public RootMainPage()
        {
            InitializeComponent();
        }
    }
}

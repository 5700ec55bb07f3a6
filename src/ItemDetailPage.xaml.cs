/*
 * Loads the page's XAML layout, then binds it to a new item detail view model.
 */
using Xamarin.Forms;
using MobOpenCart.ViewModels;

namespace MobOpenCart.Views
{
    public partial class ItemDetailPage : ContentPage
    {
        public ItemDetailPage()
        {
            InitializeComponent();

            // Each page instance gets its own view model.
            BindingContext = new ItemDetailViewModel();
        }
    }
}

/*
 * Builds the shell with the home page as its root and registers the item detail page's route by
 * name.
 */
using MobOpenCart.Views;
using Xamarin.Forms;

namespace MobOpenCart
{
    public class AppShell : Shell
    {
        public AppShell()
        {
            Items.Add(new ShellContent { ContentTemplate = new DataTemplate(typeof(HomePage)) });
            Routing.RegisterRoute(nameof(ItemDetailPage), typeof(ItemDetailPage));
        }
    }
}

/*
 * Holds a single settable product-loading flag that raises no change notification.
 */
namespace MobOpenCart.ViewModels
{
    public class HomeViewModel
    {
        public bool IsLoadProduct { get; set; }
    }
}

/*
 * Holds the three strings an item detail page shows, raising change notification on every set so
 * bindings refresh.
 */
using Xamarin.Forms;

namespace MobOpenCart.ViewModels
{
    /// <summary>
    /// Each attribute maps a same-named navigation query parameter onto its property.
    /// </summary>
    [QueryProperty(nameof(Title), nameof(Title))]
    [QueryProperty(nameof(Text), nameof(Text))]
    [QueryProperty(nameof(Description), nameof(Description))]
    public class ItemDetailViewModel : BindableObject
    {
        string title, text, description;

        public string Title { get => title; set { title = value; OnPropertyChanged(); } }
        public string Text { get => text; set { text = value; OnPropertyChanged(); } }
        public string Description { get => description; set { description = value; OnPropertyChanged(); } }
    }
}

using MobOpenCart;
using MobOpenCart.Views;
using Xamarin.Forms;
using Xunit;

public class AppTests
{
    [Fact]
    public void HomePageShowsTheSiteOrTheConnectionMessage()
    {
        var page = Phone.Start().CurrentPage;
        var web = page.FindByName<WebView>("webView");
        var label = page.FindByName<Label>("labelConnect");
        Assert.Equal(App.Url, ((UrlWebViewSource)web.Source).Url);
        web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, App.Url, WebNavigationResult.Failure));
        Assert.True(label.IsVisible);
        Assert.False(web.IsVisible);
        web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, App.Url, WebNavigationResult.Success));
        Assert.False(label.IsVisible);
        Assert.True(web.IsVisible);
    }
}

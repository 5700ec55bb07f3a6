/*
 * These xUnit tests start the app's shell and raise WebView navigation events by hand. They check
 * which view is visible, which back icon the page shows, whether the back key is consumed, and
 * that a route query fills the item page.
 */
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
        // A failed navigation to the home address must hide the WebView and show the connection
        // label, and the success event that follows reverses both.
        web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, App.Url, WebNavigationResult.Failure));
        Assert.True(label.IsVisible);
        Assert.False(web.IsVisible);
        web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, App.Url, WebNavigationResult.Success));
        Assert.False(label.IsVisible);
        Assert.True(web.IsVisible);
    }

    [Fact]
    public void BackKeySendsTheWebViewBackUntilTheHomeAddress()
    {
        var shell = Phone.Start();
        var page = shell.CurrentPage;
        var web = page.FindByName<WebView>("webView");
        var backRequested = false;
        web.GoBackRequested += (s, e) => backRequested = true;
        // After a successful navigation away from the home address, the page's back button
        // behavior is expected to show back.png.
        web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, App.Url + "about", WebNavigationResult.Success));
        Assert.Equal("back.png", ((FileImageSource)Shell.GetBackButtonBehavior(page).IconOverride).File);
        ((IWebViewController)web).CanGoBack = true;
        Assert.True(shell.SendBackButtonPressed());
        Assert.True(backRequested);
        // Returning to the home address switches the icon to null.png.
        web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.Back, web.Source, App.Url, WebNavigationResult.Success));
        Assert.Equal("null.png", ((FileImageSource)Shell.GetBackButtonBehavior(page).IconOverride).File);
        ((IWebViewController)web).CanGoBack = false;
        // With no history left, the back press is reported as unhandled.
        Assert.False(shell.SendBackButtonPressed());
    }

    [Fact]
    public async Task RouteOpensTheItemPage()
    {
        var shell = Phone.Start();
        // The three query keys match the view model's QueryProperty names, so the page shows the
        // title and the label pairs.
        await shell.GoToAsync("ItemDetailPage?Title=Tea&Text=Green tea&Description=100 g");
        var page = Assert.IsType<ItemDetailPage>(shell.CurrentPage);
        Assert.Equal("Tea", page.Title);
        Assert.Equal(new[] { "Text:", "Green tea", "Description:", "100 g" }, ((StackLayout)page.Content).Children.Select(view => ((Label)view).Text));
    }
}

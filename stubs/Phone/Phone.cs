// Stand-in for the phone that hosts the app, as no Xamarin.Forms platform runs here:
// Xamarin.Forms' platform services, the web view's renderer, and the user's links, routes and back key.
using System.Reflection;
using MobOpenCart;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

public class Phone : DispatchProxy
{
    static readonly HttpClient http = new();
    static readonly List<string> loaded = new();
    static WebView web;

    /// <summary>
    /// Every call runs on the caller's thread: BeginInvokeOnMainThread runs the action at once
    /// rather than queueing it to a UI thread, and every named font size is a fixed 14.
    /// </summary>
    protected override object Invoke(MethodInfo method, object[] args) => method.Name switch
    {
        "get_IsInvokeRequired" => false,
        "get_RequestedTheme" => OSAppTheme.Unspecified,
        "GetAssemblies" => AppDomain.CurrentDomain.GetAssemblies(),
        "GetNamedSize" => 14.0,
        "BeginInvokeOnMainThread" => ((Action)args[0]).DynamicInvoke(),
        "GetSystemResources" => new ResourceDictionary(),
        _ => throw new NotSupportedException(method.Name)
    };

    public static Shell Start()
    {
        Device.PlatformServices = DispatchProxy.Create<IPlatformServices, Phone>();
        DependencyService.RegisterSingleton(DispatchProxy.Create<ISystemResourcesProvider, Phone>());
        var shell = (Shell)new App().MainPage;
        ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent().SendAppearing();
        return shell;
    }

    public static void Main(string[] args)
    {
        if (args.Length > 0) App.Url = args[0];
        var shell = Start();
        web = shell.CurrentPage.FindByName<WebView>("webView");
        web.GoBackRequested += (s, e) => { loaded.RemoveAt(loaded.Count - 1); Load(WebNavigationEvent.Back); };
        loaded.Add(((UrlWebViewSource)web.Source).Url);
        Load(WebNavigationEvent.NewPage);
        Print(shell);
        for (string line; (line = Console.ReadLine()) != null; Print(shell))
            if (line.StartsWith("http")) { loaded.Add(line); Load(WebNavigationEvent.NewPage); }
            else if (line == "back") { if (!shell.SendBackButtonPressed()) return; }
            else shell.GoToAsync(line).Wait();
    }

    static void Load(WebNavigationEvent navigation)
    {
        var url = loaded[^1];
        ((IWebViewController)web).CanGoBack = loaded.Count > 1;
        var result = WebNavigationResult.Success;
        // The page is fetched but never rendered, and only a thrown exception, not an HTTP error
        // status, reports Failure.
        try { http.GetAsync(url).Wait(); } catch { result = WebNavigationResult.Failure; }
        web.SendNavigated(new WebNavigatedEventArgs(navigation, web.Source, url, result));
    }

    static void Print(Shell shell)
    {
        var page = shell.CurrentPage;
        Console.WriteLine($"{page.Title} {(Shell.GetBackButtonBehavior(page)?.IconOverride as FileImageSource)?.File}");
        foreach (var view in ((StackLayout)((ContentPage)page).Content).Children.Where(view => view.IsVisible))
            Console.WriteLine(view is Label label ? label.Text : loaded[^1]);
    }
}

/*
 * Application entry that holds the shared site address and starts on the navigation shell.
 */
using Xamarin.Forms;

namespace MobOpenCart
{
    public class App : Application
    {
        public static string Url { get; set; } = "http://raltedex.com.tm:8088/";

        public App()
        {
            MainPage = new AppShell();
        }
    }
}

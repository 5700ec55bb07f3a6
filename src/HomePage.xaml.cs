/*
 * Shows App.Url in a web view, and shows a connection label in its place when a navigation fails.
 * The page builds its own HomeViewModel, whose IsLoadProduct flag makes the page load only once.
 * webviewNavigated sets the Shell back button: off the start URL the button steps back through the
 * web view's history, and on it only the icon is swapped.
 */
using MobOpenCart.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobOpenCart.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        HomeViewModel _homeView;

        public HomePage()
        {
            InitializeComponent();
            BindingContext = _homeView = new HomeViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // OnAppearing runs every time the page reappears, so without the flag each visit would
            // reload the page and attach another Navigated handler.
            if (!_homeView.IsLoadProduct)
            {
                GetUrl();
                _homeView.IsLoadProduct = true;
            }
        }
        private void OnBack(object sender, System.EventArgs args)
        {
           
            Shell.SetBackButtonBehavior(this, new BackButtonBehavior
            {
                IconOverride = "back.png"
            });
        }
        void GetUrl()
        {
            webView.Source = App.Url;

            webView.Navigated += (s, e) =>
            {
               if(e.Result == WebNavigationResult.Success)
                {
                    webView.IsVisible = true;
                    labelConnect.IsVisible = false;
                    
                }
                else
                {
                    labelConnect.IsVisible = true;
                    webView.IsVisible = false;
                }
                
               
                
            };
        }

        private void webviewNavigated(object sender, WebNavigatedEventArgs e)
        {
            // This is an exact string comparison, so the start page reached under a slightly
            // different URL still gets the back button.
            if (e.Url != App.Url)
            {
                //show back button
                viewBackButton(this.Resources);

            }
            else 
            {
                Shell.SetBackButtonBehavior(this, new BackButtonBehavior
                {
                    IconOverride = "null.png"
                });
            }
            
        }

        

        void viewBackButton(ResourceDictionary resource )
        {
            // The command sends Shell back presses through the same history logic as the hardware
            // back key.
            Shell.SetBackButtonBehavior(this, new BackButtonBehavior
                {
                Command = new Command(() => OnBackButtonPressed()),
                
                IconOverride = "back.png"

            });
                
        }
        /// <summary>
        /// Returns true when the press was used to go back in the web view; false lets the platform
        /// handle it.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (webView.CanGoBack)
            {
               
                webView.GoBack();
               
            }
            else
            {
               
                return false;
            }
            return true;
        }
    }
}

/*
 * The app's root page, holding the site's web view: each menu handler pushes one other page onto
 * the navigation stack, so going back returns here.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WebViewQuamenia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            // Loads the web view and the menu declared in MainPage.xaml.
            InitializeComponent();
        }

        /// <summary>
        /// Event handlers return void, so the push is awaited inside the handler and nothing
        /// outside waits for it to finish.
        /// </summary>
        async void OnAboutClicked(object sender, EventArgs e) => await Navigation.PushAsync(new aboutapp());

        async void OnContactClicked(object sender, EventArgs e) => await Navigation.PushAsync(new Contant());

        async void OnPrivacyClicked(object sender, EventArgs e) => await Navigation.PushAsync(new provicyapp());

        async void OnShareClicked(object sender, EventArgs e) => await Navigation.PushAsync(new aboutapp1());
    }
}

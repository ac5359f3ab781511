using Xamarin.Forms;

namespace WebViewQuamenia
{
    public class App : Application
    {
        public App()
        {
            // A dark bar, so that the white labels that the pages put in their title view show.
            MainPage = new NavigationPage(new MainPage()) { BarBackgroundColor = Color.FromHex("#212121") };
        }
    }
}

/*
 * Code-behind for a Xamarin.Forms page whose layout is declared in XAML and compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
namespace WebViewQuamenia
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class aboutapp : ContentPage
    {
        public aboutapp()
        {
            // Builds the XAML-declared controls, so it must run before the constructor touches any
            // of them.
            InitializeComponent();
        }
    }
}

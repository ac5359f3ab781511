/*
 * Xamarin.Forms page whose content comes entirely from its build-compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WebViewQuamenia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class provicyapp : ContentPage
    {
        public provicyapp ()
        {
            // Builds the XAML controls; run this before touching them.
            InitializeComponent ();
        }
    }
}

/*
 * Defines a Xamarin.Forms content page whose layout comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WebViewQuamenia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Contant : ContentPage
    {
        public Contant()
        {
            // Builds the XAML-declared layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}

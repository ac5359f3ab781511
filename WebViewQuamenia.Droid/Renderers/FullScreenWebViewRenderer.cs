using Android.App;
using Android.Content;
using Android.Views;
using WebViewQuamenia.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Xamarin.Forms.WebView), typeof(FullScreenWebViewRenderer))]

namespace WebViewQuamenia.Droid.Renderers
{
    /// <summary>
    /// Hands FullScreenClient to the app's web views, so that a page's video can fill the screen.
    /// </summary>
    public class FullScreenWebViewRenderer : WebViewRenderer
    {
        public FullScreenWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // The video covers the window's decor view; the web view is the page hidden behind it.
                var parent = (ViewGroup)((Activity)Context).Window.DecorView;
                Control.SetWebChromeClient(new FullScreenClient(parent, Control));
            }
        }
    }
}

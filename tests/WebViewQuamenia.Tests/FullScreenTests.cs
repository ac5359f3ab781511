/*
 * Checks that the chrome client set on the main page's web view lays a page's video over the whole
 * window and then takes it away again, reading the effects back from the stub window, decor view
 * and web view.
 */
using System.Linq;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace WebViewQuamenia.Tests
{
    public class FullScreenTests
    {
        [Fact]
        public void WebVideoFillsTheScreenAndLeavesIt()
        {
            var navigation = AppTests.Start();
            var webView = navigation.CurrentPage.Descendants().OfType<Xamarin.Forms.WebView>().Single();
            // The stub activity stored this renderer on the web view when it showed the page, so
            // GetRenderer finds it and Control is its native web view.
            var control = ((WebViewRenderer)Xamarin.Forms.Platform.Android.Platform.GetRenderer(webView)).Control;
            var window = Xamarin.Essentials.Platform.CurrentActivity.Window;
            var decorView = (ViewGroup)window.DecorView;
            var video = new Android.Views.View(control.Context);

            control.WebChromeClient.OnShowCustomView(video, null);

            Assert.Same(video, decorView.GetChildAt(decorView.ChildCount - 1));
            Assert.Equal(ViewGroup.LayoutParams.MatchParent, video.LayoutParameters.Width);
            Assert.Equal(ViewGroup.LayoutParams.MatchParent, video.LayoutParameters.Height);
            Assert.Equal(ViewStates.Gone, control.Visibility);
            Assert.True(window.Attributes.Flags.HasFlag(WindowManagerFlags.Fullscreen));

            control.WebChromeClient.OnHideCustomView();

            // 0 because the stub's decor view starts with no children, so removing the video
            // empties it again.
            Assert.Equal(0, decorView.ChildCount);
            Assert.Equal(ViewStates.Visible, control.Visibility);
            Assert.False(window.Attributes.Flags.HasFlag(WindowManagerFlags.Fullscreen));
        }
    }
}

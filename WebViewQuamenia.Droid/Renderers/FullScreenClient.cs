/*
 * Lets web content such as video go fullscreen: when the page asks for a custom view, that view is
 * stretched into the parent container, the normal content is hidden and the activity window goes
 * fullscreen, and the hide callback undoes each step. The show and hide callbacks share
 * customView, so a hide is expected to follow its matching show.
 */
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Xamarin.Essentials;

namespace WebViewQuamenia.Droid.Renderers
{
    public class FullScreenClient : WebChromeClient
    {
        private readonly ViewGroup content;
        private readonly ViewGroup parent;

        private View customView;

        /// <summary>
        /// Built once in the constructor and reused for every custom view, filling the parent in
        /// both directions.
        /// </summary>
        private readonly FrameLayout.LayoutParams matchParentLayout;

        public FullScreenClient(ViewGroup parent, ViewGroup content)
        {
            this.parent = parent;
            this.content = content;

            matchParentLayout = new FrameLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.MatchParent);
        }

        public override void OnShowCustomView(View view, ICustomViewCallback callback)
        {
            customView = view;
            view.LayoutParameters = matchParentLayout;
            parent.AddView(view);
            content.Visibility = ViewStates.Gone;

            // Make the app Fullscreen
            Platform.CurrentActivity.Window.AddFlags(WindowManagerFlags.Fullscreen);
        }

        public override void OnHideCustomView()
        {
            parent.RemoveView(customView);
            customView = null;
            content.Visibility = ViewStates.Visible;

            // Leave Fullscreen
            Platform.CurrentActivity.Window.ClearFlags(WindowManagerFlags.Fullscreen);
        }
    }
}

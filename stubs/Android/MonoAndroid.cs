// Stand-in for Mono.Android, the classes an Android phone brings: only what the app, its tests
// and its example call. It keeps what the code sets on it, so that a job's effect can be read back.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Content
{
    public class Context
    {
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        // The ids in Resource are already final here: there is nothing to update.
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        public Activity()
        {
            Window = new Window(this);
        }

        public Window Window { get; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>
        /// Launches an activity as Android does: creates it, then calls its OnCreate.
        /// </summary>
        public static void Launch<TActivity>() where TActivity : Activity, new()
        {
            new TActivity().OnCreate(null);
        }
    }
}

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Gone = 8,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 1024,
    }

    public class WindowManagerLayoutParams
    {
        public WindowManagerFlags Flags { get; set; }
    }

    public class Window
    {
        public Window(Context context)
        {
            // A bare FrameLayout with no children, whereas a real decor view already holds the
            // activity's content.
            DecorView = new FrameLayout(context);
        }

        public View DecorView { get; }

        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();

        public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;

        public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;
    }

    public class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public ViewStates Visibility { get; set; }
    }

    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public void AddView(View child) => children.Add(child);

        public void RemoveView(View view) => children.Remove(view);

        public class LayoutParams
        {
            public const int MatchParent = -1;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; }
            public int Height { get; }
        }
    }
}

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }
}

namespace Android.Webkit
{
    public class WebChromeClient
    {
        public interface ICustomViewCallback
        {
            void OnCustomViewHidden();
        }

        public virtual void OnShowCustomView(View view, ICustomViewCallback callback)
        {
        }

        public virtual void OnHideCustomView()
        {
        }
    }

    public class WebView : ViewGroup
    {
        public WebView(Context context) : base(context)
        {
        }

        public string Url { get; private set; }

        public WebChromeClient WebChromeClient { get; private set; }

        /// <summary>
        /// Only records the URL, whereas Android's WebView fetches and renders the page.
        /// </summary>
        public void LoadUrl(string url) => Url = url;

        public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;
    }

    public class CookieManager
    {
        // The cookies by host, each "name=value" by its name.
        private readonly Dictionary<string, Dictionary<string, string>> cookies = new Dictionary<string, Dictionary<string, string>>();

        public static CookieManager Instance { get; } = new CookieManager();

        /// <summary>
        /// Keeps only the part before the first ';', keyed by host and cookie name, so Path, Domain
        /// and Expires are dropped, whereas Android honours these attributes.
        /// </summary>
        public void SetCookie(string url, string value)
        {
            var cookie = value.Split(';')[0].Trim();
            var host = new Uri(url).Host;
            if (!cookies.TryGetValue(host, out var site))
                cookies[host] = site = new Dictionary<string, string>();
            site[cookie.Split('=')[0]] = cookie;
        }

        public string GetCookie(string url) =>
            cookies.TryGetValue(new Uri(url).Host, out var site) ? string.Join("; ", site.Values) : null;

        public void RemoveAllCookie() => cookies.Clear();
    }
}

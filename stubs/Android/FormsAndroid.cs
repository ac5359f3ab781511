// Stand-in for Xamarin.Forms' Android platform: it starts Xamarin.Forms, puts the app's pages
// on screen as the phone would (platform-enabled, web views handed to their renderers) and
// writes out their alerts.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using AWebView = Android.Webkit.WebView;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle)
        {
            // This stub sets up only the platform services, the system resources and the exported
            // renderers, whereas the real Forms.Init on Android also wires up resources, fonts and
            // the device's native services.
            Device.PlatformServices = new AndroidPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class AndroidPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public string RuntimePlatform => Device.Android;
            /// <summary>
            /// Always Light here, whereas the real platform reads the device's night mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            /// <summary>
            /// Runs the action at once on the calling thread, whereas Xamarin.Forms on Android
            /// posts it to the UI thread's looper.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            // Android's text sizes in sp, in NamedSize's order: Default, Micro, Small, Medium, Large,
            // Body, Header, Title, Subtitle, Caption.
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) =>
                new double[] { 14, 10, 14, 17, 22, 16, 96, 24, 16, 12 }[(int)size];

            /// <summary>
            /// These throw NotSupportedException in this stub, whereas the real platform services
            /// provide timers, hashing, streams, storage and opening links.
            /// </summary>
            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public Color GetNamedColor(string name) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public interface IVisualElementRenderer
    {
        void SetElement(VisualElement element);
    }

    public static class Platform
    {
        public static readonly BindableProperty RendererProperty =
            BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        public static IVisualElementRenderer GetRenderer(VisualElement element) =>
            (IVisualElementRenderer)element.GetValue(RendererProperty);
    }

    public class WebViewRenderer : IVisualElementRenderer
    {
        public WebViewRenderer(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public AWebView Control { get; private set; }
        public WebView Element { get; private set; }

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            Element = (WebView)element;
            Control = new AWebView(Context);
            Control.LoadUrl((Element.Source as UrlWebViewSource)?.Url);
            OnElementChanged(new ElementChangedEventArgs<WebView>(oldElement, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
        }
    }

    public class FormsAppCompatActivity : Activity
    {
        static FormsAppCompatActivity()
        {
            // Alerts are printed and answered with false at once, so DisplayAlert gives false
            // without waiting, whereas Android shows a dialog and waits for the user's choice.
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(FormsAppCompatActivity), Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"[{alert.Title}] {alert.Message} [{alert.Cancel}]");
                alert.SetResult(false);
            });
        }

        protected void LoadApplication(Application application)
        {
            application.MainPage.IsPlatformEnabled = true;
            if (application.MainPage is NavigationPage navigation)
            {
                navigation.Pushed += (sender, e) => Show(e.Page);
                Show(navigation.CurrentPage);
            }
            else
            {
                Show(application.MainPage);
            }
        }

        // What the phone does when it draws a page: the page and each web view on it get their renderer.
        void Show(Page page)
        {
            page.IsPlatformEnabled = true;
            foreach (var webView in page.Descendants().OfType<WebView>())
            {
                var type = Registrar.Registered.GetHandlerTypeForObject(webView) ?? typeof(WebViewRenderer);
                var renderer = (IVisualElementRenderer)Activator.CreateInstance(type, this);
                webView.SetValue(Platform.RendererProperty, renderer);
                renderer.SetElement(webView);
            }
        }
    }
}

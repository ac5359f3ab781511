/*
 * Registers with Xamarin.Forms DependencyService an Android service whose ClearCookies empties the
 * shared WebView cookie store.
 */
using Android.Webkit;
using WebViewQuamenia.Droid;

[assembly: Xamarin.Forms.Dependency(typeof(DeviceSpecificService))]

namespace WebViewQuamenia.Droid
{
    public class DeviceSpecificService : IDeviceSpecificService
    {
        public void ClearCookies()
        {
            CookieManager.Instance.RemoveAllCookie();
        }
    }
}

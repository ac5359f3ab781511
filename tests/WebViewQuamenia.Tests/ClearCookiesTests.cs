/*
 * Stores cookies for two hosts, clears them through the IDeviceSpecificService implementation that
 * DependencyService finds, and checks that neither host has any left.
 */
using Android.Webkit;
using Xamarin.Forms;
using Xunit;

namespace WebViewQuamenia.Tests
{
    public class ClearCookiesTests
    {
        [Fact]
        public void ClearCookiesRemovesEverySitesCookies()
        {
            // Start runs Forms.Init, which gives DependencyService the assemblies it searches for
            // the implementation used below.
            AppTests.Start();
            CookieManager.Instance.SetCookie("https://site.example/", "session=1");
            CookieManager.Instance.SetCookie("https://video.example/watch", "theme=dark");
            Assert.Equal("session=1", CookieManager.Instance.GetCookie("https://site.example/"));

            DependencyService.Get<IDeviceSpecificService>().ClearCookies();

            Assert.Null(CookieManager.Instance.GetCookie("https://site.example/"));
            Assert.Null(CookieManager.Instance.GetCookie("https://video.example/watch"));
        }
    }
}

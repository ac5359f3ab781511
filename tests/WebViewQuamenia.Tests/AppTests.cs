using System;
using System.Linq;
using Android.App;
using WebViewQuamenia.Droid;
using Xamarin.Forms;
using Xunit;

// Xamarin.Forms keeps static state (the application, the platform services, the registrar).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebViewQuamenia.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Launches MainActivity as Android does and gives back the app's navigation page.
        /// </summary>
        internal static NavigationPage Start()
        {
            // Launch runs MainActivity.OnCreate, which builds App; the cast below holds because
            // App's MainPage is a NavigationPage.
            Activity.Launch<MainActivity>();
            return (NavigationPage)Application.Current.MainPage;
        }

        /// <summary>
        /// Single throws if no menu item, or more than one, has that text. CurrentPage is read
        /// right after Activate, so the result is the pushed page only once the push has updated
        /// the stack.
        /// </summary>
        internal static Page Tap(NavigationPage navigation, string menuItem)
        {
            ((IMenuItemController)navigation.CurrentPage.ToolbarItems.Single(item => item.Text == menuItem)).Activate();
            return navigation.CurrentPage;
        }

        [Fact]
        public void StartShowsTheSiteInTheMainPage()
        {
            var navigation = Start();

            var main = Assert.IsType<MainPage>(navigation.RootPage);
            Assert.Same(main, navigation.CurrentPage);
            var webView = main.Descendants().OfType<WebView>().Single();
            Assert.Equal("https://site.example/", ((UrlWebViewSource)webView.Source).Url);
        }

        /// <summary>
        /// Each row gives the menu item's text, the page type it must push, and the start of a
        /// label's text on that page.
        /// </summary>
        [Theory]
        [InlineData("حول التطبيق", typeof(aboutapp), "منصة الأفق")]
        [InlineData("اتصل بنا", typeof(Contant), "contact@mail.example")]
        [InlineData("سياسة الخصوصية", typeof(provicyapp), "التعليقات")]
        [InlineData("مشاركة واتساب", typeof(aboutapp1), "شارك تطبيق لاصدقائك")]
        public void EachMenuItemPushesItsOwnPage(string menuItem, Type pageType, string text)
        {
            var navigation = Start();

            var page = Tap(navigation, menuItem);

            Assert.IsType(pageType, page);
            // 2 means the root MainPage plus exactly the one pushed page.
            Assert.Equal(2, navigation.Navigation.NavigationStack.Count);
            Assert.Contains(page.Descendants().OfType<Label>(), label => label.Text.StartsWith(text));
        }
    }
}

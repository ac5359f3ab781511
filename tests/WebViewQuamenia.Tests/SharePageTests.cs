/*
 * Drives the share page against a local IP lookup: each test points the lookup URL at a fresh
 * port, opens the page from the main menu and reads either the referral-code label or the alert.
 * With the lookup listening, the code is the loopback address; with nothing on the port, the label
 * shows its unavailable text and a share tap raises an error alert.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace WebViewQuamenia.Tests
{
    public class SharePageTests
    {
        /// <summary>
        /// Port 0 lets the OS choose a free port; the socket is stopped again so that the lookup
        /// can bind it, or so that, with nothing bound, connections to it are refused.
        /// </summary>
        static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        // Opens the share page from the main page's menu, with the lookup pointed at the port.
        static Page OpenSharePage(int port)
        {
            Environment.SetEnvironmentVariable("IP_LOOKUP_URL", $"http://127.0.0.1:{port}/");
            return AppTests.Tap(AppTests.Start(), "مشاركة واتساب");
        }

        static async Task<string> ReferralCode(Page page)
        {
            var label = page.FindByName<Label>("ReferralCodeLabel");
            // Polls at most 100 times, 100 ms apart (about 10 s), while the label still ends with
            // the loading text, then returns whatever text it holds.
            for (var i = 0; i < 100 && label.Text.EndsWith("جاري التحميل..."); i++)
                await Task.Delay(100);
            return label.Text;
        }

        [Fact]
        public async Task ReferralCodeIsTheAddressTheLookupAnswers()
        {
            var port = FreePort();
            var lookup = IpLookup.Program.Listen(port);
            try
            {
                // The stub lookup answers with the caller's address, and both ends are on
                // loopback, so the code is 127.0.0.1.
                Assert.Equal("رمز الاحالة الخاص بك: 127.0.0.1", await ReferralCode(OpenSharePage(port)));
            }
            finally
            {
                lookup.Stop();
            }
        }

        [Fact]
        public async Task ReferralCodeIsUnavailableWhenTheLookupFails()
        {
            // Nothing listens on the fresh port, so the lookup fails and the label shows its
            // unavailable text.
            Assert.Equal("رمز الاحالة الخاص بك: غير متوفر", await ReferralCode(OpenSharePage(FreePort())));
        }

        [Fact]
        public async Task ShareFailureShowsTheErrorAlert()
        {
            var page = OpenSharePage(FreePort());
            var shown = new TaskCompletionSource<AlertArguments>();
            // TrySetResult, because more than one alert may arrive and a TaskCompletionSource can
            // be completed only once.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (sender, alert) => shown.TrySetResult(alert));
            try
            {
                ((IButtonController)page.Descendants().OfType<Button>().Single()).SendClicked();

                // Bounds the wait at 10 s; if no alert arrives in time, WaitAsync throws a
                // TimeoutException and the test fails.
                var alert = await shown.Task.WaitAsync(TimeSpan.FromSeconds(10));
                Assert.Equal("خطأ", alert.Title);
                Assert.StartsWith("لم يتمكن من مشاركة الرسالة", alert.Message);
            }
            finally
            {
                // Unsubscribes so that alerts raised by later tests no longer reach this test's
                // handler.
                MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            }
        }
    }
}

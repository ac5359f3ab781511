/*
 * About page that displays a referral code made from the device's public IP address and shares a
 * fixed promotional message. The IP lookup starts from the constructor without being awaited. Its
 * label receives the raw response text, or an unavailable notice on any exception.
 */
using System;
using Xamarin.Forms;
using Xamarin.Essentials;
using System.Net.Http;
using System.Threading.Tasks;

namespace WebViewQuamenia
{
    public partial class aboutapp1 : ContentPage
    {
        public aboutapp1()
        {
            InitializeComponent();
            // Async void: the page shows before the label is set, and errors are caught inside.
            LoadIPAddress();
        }

        async void OnWhatsAppShareClicked(object sender, EventArgs e)
        {
            string message = "حمل سينمانا شبكتي بلاص يعمل على جميع الشبكات وفي جميع الدول بدون حاجة الى تسجيل ولا اشتراك وبدون اي اعلان مع قنوات بث مباشر لجميع البطولات مجانا\n\nhttps://download.example/";

            try
            {
                // Opens the system share sheet, so any app may be picked, not only WhatsApp.
                await Share.RequestAsync(new ShareTextRequest
                {
                    Text = message,
                    Title = "مشاركة عبر واتساب"
                });
            }
            catch (Exception ex)
            {
                await DisplayAlert("خطأ", "لم يتمكن من مشاركة الرسالة: " + ex.Message, "حسناً");
            }
        }

        async void LoadIPAddress()
        {
            try
            {
                string ipAddress = await GetIPAddress();
                ReferralCodeLabel.Text = "رمز الاحالة الخاص بك: " + ipAddress;
            }
            catch (Exception)
            {
                ReferralCodeLabel.Text = "رمز الاحالة الخاص بك: غير متوفر";
            }
        }

        async Task<string> GetIPAddress()
        {
            using (HttpClient httpClient = new HttpClient())
            {
                // The IP_LOOKUP_URL environment variable, when set, replaces the default service.
                string url = Environment.GetEnvironmentVariable("IP_LOOKUP_URL") ?? "https://api.ipify.org"; // API للحصول على عنوان IP الخارجي
                return await httpClient.GetStringAsync(url);
            }
        }
    }
}

/*
 * Plain data object: a show flag, box title and text, button label and URL.
 */
namespace WebViewQuamenia
{
    public class ApiData
    {
        public bool show_box { get; set; }
        public string box_title { get; set; }
        public string box_text { get; set; }
        public string button_name { get; set; }
        public string button_url { get; set; }
    }
}

// The example that plays the phone: it launches MainActivity through the Android stand-in, as
// Android does, then shows the screen as text. Input: a number taps that menu item, "b N" taps the
// page's Nth button, "back" goes back; the screen is shown again after each. It stops at the end
// of its input.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using WebViewQuamenia.Droid;
using Xamarin.Forms;

Activity.Launch<MainActivity>();
var navigation = (NavigationPage)Application.Current.MainPage;
var watched = new HashSet<Page>();
Show();
for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
{
    var page = navigation.CurrentPage;
    line = line.Trim();
    if (line == "back")
        await navigation.PopAsync();
    else if (line.StartsWith("b "))
        ((IButtonController)page.Descendants().OfType<Button>().ElementAt(int.Parse(line.Substring(2)) - 1)).SendClicked();
    else if (line.Length > 0)
        ((IMenuItemController)page.ToolbarItems[int.Parse(line) - 1]).Activate();
    Show();
}

void Show()
{
    var page = navigation.CurrentPage;
    Console.WriteLine("----------------");
    foreach (var title in NavigationPage.GetTitleView(page)?.Descendants().OfType<Label>() ?? Enumerable.Empty<Label>())
        Console.WriteLine($"== {title.Text} ==");
    var button = 0;
    foreach (var element in page.Descendants())
    {
        if (element is Label label)
            Console.WriteLine(label.Text);
        else if (element is Button b)
            Console.WriteLine($"[b {++button}] {b.Text}");
        else if (element is WebView webView)
            Console.WriteLine($"web view: {(webView.Source as UrlWebViewSource)?.Url}");
    }
    for (var i = 0; i < page.ToolbarItems.Count; i++)
        Console.WriteLine($"({i + 1}) {page.ToolbarItems[i].Text}");
    // Some pages fill a label later: show it again while its page is on screen.
    if (watched.Add(page))
        foreach (var label in page.Descendants().OfType<Label>())
            label.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == Label.TextProperty.PropertyName && navigation.CurrentPage == page)
                    Console.WriteLine(label.Text);
            };
}

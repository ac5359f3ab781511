// Stand-in for Xamarin.Essentials' Android part, which the portable Xamarin.Essentials lacks:
// it keeps the activity that the app hands it.
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle)
        {
            CurrentActivity = activity;
        }
    }
}

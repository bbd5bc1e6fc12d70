using Android.Content;
using Android.Gms.Ads;

namespace admobDemo.AndroidPhone.ad
{
    /// <summary>
    /// Builds the banner ad and asks the ad network to fill it.
    /// </summary>
    public static class AdWrapper
    {
        public static AdView ConstructStandardBanner(Context context, AdSize adSize, string unitId)
        {
            AdView ad = new AdView(context);
            ad.AdSize = adSize;
            ad.AdUnitId = unitId;
            return ad;
        }

        /// <summary>
        /// Loads a request on the view; set the view's AdListener first to hear of the load.
        /// </summary>
        public static void CustomBuild(AdView ad)
        {
            AdRequest request = new AdRequest.Builder().Build();
            ad.LoadAd(request);
        }
    }
}

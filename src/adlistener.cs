using Android.Gms.Ads;

namespace admobDemo
{
    /// <summary>
    /// An AdListener that raises AdLoaded when the banner's ad has loaded.
    /// </summary>
    public class adlistener : AdListener
    {
        public delegate void AdLoadedEvent();

        public event AdLoadedEvent AdLoaded;

        public override void OnAdLoaded()
        {
            base.OnAdLoaded();
            if (AdLoaded != null)
                AdLoaded();
        }
    }
}

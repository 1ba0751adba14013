// A stand-in for the Google Mobile Ads plugin's AdRequest: only interface signatures name it; the ad service is not rebuilt.
namespace GoogleMobileAds.Api {
    /// <summary>
    /// This one is empty, unlike the plugin's AdRequest, which has a Builder.
    /// </summary>
    public class AdRequest {
    }
}

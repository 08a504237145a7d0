/*
 * Gender values for Google Mobile Ads requests, with Unknown as 0.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}

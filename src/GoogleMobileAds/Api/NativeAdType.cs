/*
 * CustomTemplate is the only native ad format this enum defines.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum containing the various ad format of native ad.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate,
    }
}

/*
 * Gender values an ad request can carry. Unknown is first, so it is the default value.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum specifying all possible gender values that can be passed into
    /// AdRequest.Builder.SetGender.
    /// </summary>
    public enum Gender
    {
        Unknown,

        Male,

        Female
    }
}

/*
 * Stand-in for the game's ad banner manager (an ad service, not rebuilt): it only prints what the
 * banner would do as `[ad]` host lines, and lives across scene loads.
 */
using UnityEngine;

public class ADManager : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    public void showBannerAdFooter() => Host.Print("[ad] footer banner shown");
    public void hideBannerADs() => Host.Print("[ad] banners hidden");
    public void hideBannderAdFooter() => Host.Print("[ad] footer banner hidden");
}

/*
 * Stand-in for the ad network's icon links (an ad service, not rebuilt): showing them prints an
 * `[ad]` host line.
 */
using UnityEngine;

public class IconLinkManager : MonoBehaviour
{
    public void showIconLinksEnding() => Host.Print("[ad] icon links shown");
}

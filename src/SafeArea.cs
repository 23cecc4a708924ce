/*
 * On Awake, shifts this RectTransform down on screens narrower than 9:19 width to height.
 */
using UnityEngine;
using UnityEngine.UI;

public class SafeArea : MonoBehaviour
{

    [SerializeField]
    private CanvasScaler parentCanvas;

    // Use this for initialization
    void Awake()
    {
        var device_ratio = ((float)Screen.width / Screen.height);
        // For example 1125x2436 gives about 0.462, below 0.474, so it shifts.
        if (device_ratio < (9f / 19))
        {
            // 157 screen pixels become canvas units via reference height over screen height: 1920
            // reference on a 2436-high screen moves about 124 units.
            transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(transform.GetComponent<RectTransform>().anchoredPosition.x, transform.GetComponent<RectTransform>().anchoredPosition.y - 157f*parentCanvas.referenceResolution.y/Screen.height);
        }
    }
}

/*
 * On Awake, shifts this RectTransform down by 72 plus offset screen pixels, converted to canvas
 * units, when the long-to-short screen edge ratio exceeds 2.15.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class SafeAreaItems : MonoBehaviour
{
    [SerializeField]
    private CanvasScaler parentCanvas;

    [SerializeField]
    private float offset;

    void Awake()
    {
        float longEdge = Mathf.Max(Screen.width, Screen.height);
        float shortEdge = Mathf.Min(Screen.width, Screen.height);
        // Max over min makes the test independent of orientation: 2436x1125 gives about 2.17 and
        // shifts, while 16:9 gives 1.78 and does not.
        float aspectRatio = longEdge / shortEdge;
        if (aspectRatio > 2.15f)
        {
            transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(transform.GetComponent<RectTransform>().anchoredPosition.x, transform.GetComponent<RectTransform>().anchoredPosition.y - (72+ offset) * parentCanvas.referenceResolution.y / Screen.height);
        }
    }
}

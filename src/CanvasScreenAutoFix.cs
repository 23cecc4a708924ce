/*
 * Sets the canvas scaler's width/height match once, from the screen's aspect ratio.
 */
using UnityEngine;

public class CanvasScreenAutoFix : MonoBehaviour {

	// Use this for initialization
	void Awake ()
    {
        // A screen narrower than 9:16, e.g. 1080x2340 (0.46), matches width; otherwise the canvas
        // matches height.
        if ((1.0f * Screen.width / Screen.height) < 0.5625f)
        {
            GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 0f;
        }
        else
        {
            GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1f;
        }
	}
}

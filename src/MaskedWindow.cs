/*
 * Toggles whether the mask image catches pointer raycasts, blocking clicks beneath it only while
 * shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaskedWindow : MonoBehaviour
{
    [SerializeField]
    private Image maskImage;

    public void Show()
    {
        maskImage.raycastTarget = true;
    }

    public void Hide()
    {
        maskImage.raycastTarget = false;
    }
}

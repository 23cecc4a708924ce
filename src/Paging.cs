/*
 * Plays the button sound, then asks the snap scroll to move to the given page.
 */
using UnityEngine;

public class Paging : MonoBehaviour
{
    [SerializeField]
    private SnapScrollRect scroll;

    public void ScrollTo(int targetPageId)
    {
        SoundControl.Instance.playSE("s_button");
        scroll.ScrollTo(targetPageId);
    }
}

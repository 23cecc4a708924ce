/*
 * A tap on the clear mark hides the page-curl image and turns the storybook one page to the right.
 */
using UnityEngine;

public class ClearPageEffect : MonoBehaviour
{
    [SerializeField]
    private AutoFlip flipBook = default;
    [SerializeField]
    private GameObject pagecurlImage = default;

    public ClearPageEffect() { }

    public void OnTapClearPageMark()
    {
        pagecurlImage.SetActive(false);
        flipBook.FlipRightPage();
    }
}

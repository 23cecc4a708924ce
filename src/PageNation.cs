/*
 * Colors page-indicator images to mark the current page of a snap scroll: the one at the scroll's
 * hIndex is opaque white, the rest translucent dark gray.
 */
using UnityEngine;

public class PageNation : MonoBehaviour {

    [SerializeField]
    private GameObject[] pages;

    [SerializeField]
    private SnapScrollRect snapscroll;


    private void Awake()
    {
        // Indicators match scroll pages by array index, so pages[0] marks page 0; each needs an
        // Image component.
        for(int i = 0; i < pages.Length; i++)
        {
            if (i == snapscroll.hIndex)
            {
                pages[i].GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 1);

            }
            else
            {
                // Gray of 66/255, about 0.26, at alpha 141/255, about 0.55.
                pages[i].GetComponent<UnityEngine.UI.Image>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f, 141f / 255f);

            }
        }
    }

    void Start () {
		
	}
	
	void Update () {
		
	}

    /// <summary>
    /// Awake sets only the initial highlight; call this after each page change to refresh it.
    /// </summary>
    public void onPageScrolled()
    {
        for (int i = 0; i < pages.Length; i++)
        {
            if (i == snapscroll.hIndex)
            {
                pages[i].GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1,1);

            }
            else
            {
                pages[i].GetComponent<UnityEngine.UI.Image>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f, 141f/255f);

            }
        }

    }
}

/*
 * Shows a splash panel once per run: its CanvasGroup fades in, then partly out, and the splash
 * canvas is then hidden and isShowedSplash set. Only the singleton instance persists across scene
 * loads; a later copy's Awake hides its own splash canvas once the flag is set.
 */
using UnityEngine;
using System.Collections;

public class SplashManager : SingletonMonoBehaviour<SplashManager>
{
    public GameObject canvasSplash;

    public GameObject panelSplash;

    public bool isShowedSplash = false;

    public void Awake()
	{
        // When the fields are not assigned, the objects are found by name.
        if (panelSplash == null)
        {
            panelSplash = GameObject.Find("SplashPanel");
        }

        if (canvasSplash == null)
        {
            canvasSplash = GameObject.Find("CanvasSplash");
        }

        if (SplashManager.Instance.isShowedSplash)
        {
            canvasSplash.SetActive(false);
        }

        // Only the singleton persists and runs the fade; other copies stop here after the flag
        // check above.
        if( this != SplashManager.Instance ) {
            return;
        }

        DontDestroyOnLoad( this.gameObject );
        FadeIn();
    }

    public void hide()
    {
        if (canvasSplash == null)
        {
            canvasSplash = GameObject.Find("CanvasSplash");
        }

        if (canvasSplash != null)
        {
            canvasSplash.SetActive(false);
        }
    }

    public void FadeIn()
    {
        // Alpha goes 0 to 1 over 1.5 s, then 1 to 0.3 over 1.2 s, and endFade hides the canvas 0.2
        // s later: about 2.9 s in all.
        LeanTween.value(0, 1, 1.5f)
               .setOnUpdate ((float val) => {
                            panelSplash.GetComponent<CanvasGroup>().alpha = val;
                })
                .setOnComplete(() => {
                    LeanTween.value(1, 0.3f, 1.2f)
                    .setOnUpdate((float val) => {
                                     panelSplash.GetComponent<CanvasGroup>().alpha = val;
                        })
                    .setOnComplete(() => {
                         StartCoroutine (endFade());
                    });
                 });
    }

    IEnumerator endFade()
    {
        isShowedSplash = true;
        yield return new WaitForSeconds(0.2f);
        canvasSplash.SetActive(false);
    }
}

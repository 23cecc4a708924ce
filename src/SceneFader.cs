/*
 * Fades a shared black overlay with LeanTween and loads a scene when the fade finishes.
 * setFadeTarget must be called first with an object holding an Image, since every fade activates
 * that object and writes its alpha. FadeOutWithText also fades a text in, holds it about three
 * seconds, fades it out, then loads the scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class SceneFader : SingletonMonoBehaviour<SceneFader>
{
    private GameObject fadetarget;
    void Awake()
    {
        if (this != Instance)
        {
            // A duplicate removes only this component, not its GameObject.
            Destroy(this);
            return;
        }
    }

    /// set ///
    public void setFadeTarget(GameObject obj)
    {
        fadetarget = obj;
    }

    public void FadeOutToScene(string scene, float time = 1)
    {
        fadetarget.SetActive(true);
        // Alpha runs from 0 to 1 over time seconds, and the scene loads only once the tween
        // completes.
        LeanTween.value(0f, 1f, time).setOnUpdate((float val) =>
        {
            fadetarget.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, val);
        }
        ).setOnComplete(() =>
        {
            SceneManager.LoadScene(scene);
        }
        );
    }

    /// FadeOut and Text Show
    public void FadeOutWithText(GameObject objText, string scene, float time = 1)
    {
        fadetarget.SetActive(true);
        LeanTween.value(0f, 1f, time).setOnUpdate((float val) =>
        {
            fadetarget.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, val);
        }
        ).setOnComplete(() =>
        {
            LeanTween.value(0f, 1f, 0.2f).setOnUpdate((float val) =>
            {
                objText.GetComponent<Text>().color = new Color(1, 1, 1, val);
            }
                    );
            // The coroutine runs on this component, so the hold and the scene load happen only
            // while its GameObject stays active.
            StartCoroutine(subFadeOutWithText(objText, scene));
        }
        );
    }

    private IEnumerator subFadeOutWithText(GameObject objText, string scene)
    {
        // The 0.2 s text fade-in runs alongside this 3 s wait, then a 0.3 s fade-out follows,
        // about 3.3 s after the screen turns black.
        yield return new WaitForSeconds(3);
        LeanTween.value(1f, 0f, 0.3f).setOnUpdate((float val) =>
        {
            objText.GetComponent<Text>().color = new Color(1, 1, 1, val);
        }
        ).setOnComplete(() =>
        {

            SceneManager.LoadScene(scene);
        }
        );
    }

    public void FadeOutIn()
    {
        fadetarget.SetActive(true);
        // Fades to black over 1 s, then back to clear over 1 s; no scene loads, and the overlay
        // stays active at alpha 0.
        LeanTween.value(0f, 1f, 1f).setOnUpdate((float val) =>
        {
            fadetarget.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, val);
        }
        ).setOnComplete(() =>
        {
            LeanTween.value(1f, 0f, 1f).setOnUpdate((float val) =>
            {
                fadetarget.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, val);
            }
            );
        }
        );
    }

}

/*
 * Stand-in for the rewarded-movie ad service (not rebuilt): the movie "plays" for half a second,
 * then the reward is granted through the scene's HintManager.setViewedHint.
 */
using System.Collections;
using UnityEngine;

public class AdmobMovieAdsManager : MonoBehaviour
{
    static AdmobMovieAdsManager instance;

    public static AdmobMovieAdsManager Instance
    {
        get
        {
            if (instance == null) instance = new GameObject("AdmobMovieAdsManager").AddComponent<AdmobMovieAdsManager>();
            return instance;
        }
    }

    public void playRewardMovie(int stage, int hintNo)
    {
        Host.Print("[ad] reward movie for stage " + stage + " hint " + hintNo);
        StartCoroutine(Reward(stage, hintNo));
    }

    IEnumerator Reward(int stage, int hintNo)
    {
        yield return new WaitForSeconds(0.5f);
        FindObjectOfType<HintManager>().setViewedHint(stage, hintNo);
    }
}

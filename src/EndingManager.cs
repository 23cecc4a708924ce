using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Firebase.Analytics;

public class EndingManager : MonoBehaviour {
    [SerializeField] GameObject imgEnd;
    [SerializeField] GameObject imgFrame;
    [SerializeField] GameObject imgBG;
    [SerializeField] Text textEnd;
    [SerializeField] Button btnNext;
    [SerializeField] Sprite[] endImages;
    [SerializeField] GameObject end2;

    int countClickNext = 1;
    bool showedEnd;

    [SerializeField] GameObject panelReview;
    [SerializeField] String androidAppUrl = "https://play.google.com/store/apps/details?id=com.example.bakkure";
    [SerializeField] String iosAppUrl = "https://itunes.apple.com/jp/app/id0000000000";

    void Awake() {
        countClickNext = 1;
    }

    void OnEnable() {
    }

    void Start() {
        startEnding();
    }

    public void onTapButtonSE() {
        SoundControl.Instance.playSE("s_dodon");
    }
    
    public void onTapOK()
    {
        SoundControl.Instance.StopSE();
        onTapButtonSE();
        StartCoroutine(LoadScene("title"));
    }

    public IEnumerator LoadScene(string sceneName) {
        yield return new WaitForSeconds(500 * 0.001f);
        SceneManager.LoadScene(sceneName);
    }

    void startEnding() {
        PlayerPrefs.SetInt("SHOWED_ED", 1);
        //fade
        CoroutineUtils.CallWaitForSeconds(2f, () =>
        {
            SoundControl.Instance.playSE("s_nami", true);
        });
        StartCoroutine(startFadeIn());
    }

    public void OnClickNext() {
        if (!showedEnd) {
            if (countClickNext != 5) {
                imgEnd.GetComponent<Image>().sprite = endImages[countClickNext];
            }
            if (countClickNext == 3) {
                SoundControl.Instance.playSE("s_shock");
            } else if (countClickNext == 5) {
                btnNext.GetComponent<Image>().raycastTarget = false;
                LeanTween
                    .value(1, 0, 3)
                    .setOnUpdate((float val) => {
                        imgEnd.GetComponent<Image>().color = new Color(1, 1, 1, val);
                    })
                    .setOnComplete(() => {
                        LeanTween
                            .value(0, 1, 3)
                            .setOnUpdate((float val) => {
                                imgEnd.GetComponent<Image>().sprite = endImages[5];
                                imgEnd.GetComponent<Image>().color = new Color(1, 1, 1, val);
                            })
                            .setOnComplete(() => {
                                SoundControl.Instance.StopSE();
                                SoundControl.Instance.playSE("s_last");
                                btnNext.gameObject.SetActive(false);
                                StartCoroutine(showText());
                            });
                    });
            }
            countClickNext++;
        } else {
            imgEnd.SetActive(false);
            imgFrame.SetActive(false);
            textEnd.gameObject.SetActive(false);
            btnNext.gameObject.SetActive(false);

            end2.SetActive(true);
            SingletonMonoBehaviour<IconLinkManager>.Instance.showIconLinksEnding();
        }
    }

    IEnumerator showText() {
        yield return new WaitForSeconds(3);
        textEnd.text = "つ";
        textEnd.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.8f);
        textEnd.text = "つづ";
        yield return new WaitForSeconds(0.8f);
        textEnd.text = "つづく";
        yield return new WaitForSeconds(0.8f);
        textEnd.text = "つづく・";
        yield return new WaitForSeconds(0.8f);
        textEnd.text = "つづく・・";
        yield return new WaitForSeconds(0.8f);
        textEnd.text = "つづく・・・";
        yield return new WaitForSeconds(0.8f);
        yield return new WaitForSeconds(1);
        showedEnd = true;
        btnNext.GetComponent<Image>().raycastTarget = true;
        btnNext.gameObject.SetActive(true);
    }

    IEnumerator startFadeIn() {
        yield return new WaitForSeconds(3);
        LeanTween
            .value(0, 1, 3)
            .setOnUpdate((float val) => {
                imgBG.GetComponent<Image>().color = new Color(1, 1, 1, val);
            })
            .setOnComplete(() => {
            });
        yield return new WaitForSeconds(1);
        LeanTween
            .value(0, 1, 3)
            .setOnUpdate((float val) => {
                imgFrame.GetComponent<Image>().color = new Color(1, 1, 1, val);
            })
            .setOnComplete(() => {
                LeanTween.value(0, 1, 3)
                    .setOnUpdate((float val) => {
                        imgEnd.GetComponent<Image>().color = new Color(1, 1, 1, val);
                    })
                    .setOnComplete(() => {
                        btnNext.gameObject.SetActive(true);
                    });
            })
            .setDelay(1);
    }

    public void onTapTwitterAcc() {
        Application.OpenURL("https://twitter.com/ExampleStudio");
    }

    public void openReview() {
        Application.OpenURL(getAppUrl());
    }
    string getAppUrl()
    {
        string url = androidAppUrl;
#if UNITY_IOS
        url = iosAppUrl;
#else
        url = androidAppUrl;
#endif
        return url;
    }

    public void onTapReviewOK()
    {
        FirebaseAnalytics.LogEvent("PushEndReviewYes");
        openReview();
        StartCoroutine(totitle());
    }

    public void onTapReviewNG()
    {
        FirebaseAnalytics.LogEvent("PushEndReviewNo");
        StartCoroutine(totitle());
    }

    private IEnumerator totitle()
    {
        yield return new WaitForSeconds(0.2f);
        BgmManager.Instance.StopImmediately();
        SceneManager.LoadScene("title");
    }
}

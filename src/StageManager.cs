/*
 * Holds the selected stage number and a selection lock, starts stage scenes from menu taps, and
 * stores per-stage clear flags in PlayerPrefs. The singleton instance is kept across scene loads,
 * and both backing fields are static, so every instance shares them.
 */
using UnityEngine;
using Firebase.Analytics;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class StageManager : SingletonMonoBehaviour<StageManager>
{
    public enum StageType  {
        Momo = 0,
        Turu =1,
        Hana = 2,
        SP = 3,
        Anime = 4,
        Cooking = 5
    }

    public StageType _stageType;

    private static int stageNumber = 1;
    public static bool _isSelected = false;

    public int StageNumber
    {
        get
        {
            return stageNumber;
        }
        set
        {
            stageNumber = value;
        }
    }

    public bool isSelected
    {
        get
        {
            return _isSelected;
        }
        set
        {
            _isSelected = value;
        }
    }

    /// <summary>
    /// isSelected is reset and the ad object ensured before the duplicate check, so both also
    /// happen for instances that are not the singleton.
    /// </summary>
    public void Awake()
    {
        isSelected = false;
        StartCoroutine(showBanner());


        // アプリ起動中はずっと破壊しないようにする
        if (this != Instance)
            return;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Maps the stage number to a series: up to 8 is Momo, 9 to 16 is Turu (16 hits the Turu check
    /// first), 17 to 24 is Hana and anything higher is SP.
    /// </summary>
    public StageType getStageType()
    {
        if(StageNumber <= 8) { return StageType.Momo; }
        if(StageNumber >= 9 && StageNumber <= 16) { return StageType.Turu; }
        if(StageNumber >= 16 && StageNumber <= 24) { return StageType.Hana; }
        return StageType.SP;
    }

    private IEnumerator showBanner()
    {
        // Adds the ADManager host only when no object named AdmobObject exists yet.
        var go = GameObject.Find("AdmobObject");
        if (go == null)
        {
            go = new GameObject("AdmobObject");
            go.AddComponent<ADManager>();
        }

        yield return null;
    }

    public void selectStage(int stage)
    {
        StageNumber = stage;
    }

    public bool isCleared(int stage)
    {
        // A stage counts as cleared when its key holds a non-zero value; clearStage writes 1, e.g.
        // SHOWED_CL_8 for stage 8.
        int counter = PlayerPrefs.GetInt("SHOWED_CL_"+stage.ToString(), 0);

        if (counter == 0)
        {
            return false;
        }
        return true;
    }

    public void OnTapRetryStage(int stage)
    {
        isSelected = true;
        selectStage(stage);


        // Loads the scene by name directly, e.g. stage 3 loads stage3, without the fade used by
        // onTapStage.
        SceneManager.LoadScene("stage" + StageNumber.ToString());

    }

    public void onTapStage(int stage)
    {
        // The lock ignores repeated taps until isSelected is reset, for example by a later Awake.
        if (!isSelected)
        {
            isSelected = true;
            SoundControl.Instance.playSE("s_dodon", false);
            selectStage(stage);
            //stage ≠ 0としてsceneの遷移。
            ScreenFader.Instance.StartFade(StageNumber);
        }
    }

    public void onTapSp()
    { 
        // SP opens only after stage 24 is cleared; it also hides banner ads and stops BGM before
        // fading.
        if(!isSelected && isCleared(24)){
            SingletonMonoBehaviour<ADManager>.Instance.hideBannerADs();
            isSelected = true;
            StageNumber = Const.STAGE_SP;
            BgmManager.Instance.StopImmediately();
            ScreenFader.Instance.StartFade(Const.STAGE_SP);
        }
    }

    public void reloadState(int stage)
    {
    }

    public void clearStage(int stage)
    {
        PlayerPrefs.SetInt("SHOWED_CL_"+stage.ToString(), 1);
    }

}

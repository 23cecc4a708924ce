/*
 * Shows the clear screen of a stage: stops the BGM, records the clear, shows that stage's clear
 * image and plays the clear sound. Its next button goes back to the story select (title).
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ClearManager : MonoBehaviour
{
    [SerializeField] private GameObject clearPanel;    // クリア画面
    [SerializeField] private GameObject clearImage;    // クリア画像
    [SerializeField] private GameObject btnClearNext;  // 次へボタン

    void Awake()
    {
        btnClearNext.GetComponent<Button>().onClick.AddListener(onTapNext);
    }

    // クリア処理
    public void doClear(int stage, int imageNo)
    {
        BgmManager.Instance.StopImmediately();
        StageManager.Instance.clearStage(stage);
        clearImage.GetComponent<Image>().sprite = Resources.Load<Sprite>(Const.ENDING_IMAGE_PATH + "cl_" + imageNo);
        clearPanel.SetActive(true);
        SoundControl.Instance.playSE("s_cl_a", false);
    }

    // 物語選択へ戻る（SPのエンディングへはStage25Actionが自分で進む）
    private void onTapNext()
    {
        SoundControl.Instance.playSE("s_button", false);
        StageManager.Instance.isSelected = false;
        SceneManager.LoadScene(Const.SCENE_TITLE);
    }
}

/*
 * Shows the game-over screen for a game-over number: stops the BGM, shows that image and plays
 * the game-over sound. Its buttons, and the in-stage menu, retry the same stage or go back to the
 * story select (title).
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameOverManager : MonoBehaviour
{
    [SerializeField] private GameObject gameOverPanel;     // ゲームオーバー画面
    [SerializeField] private GameObject gameOverImage;     // ゲームオーバー画像
    [SerializeField] private GameObject btnGameOverRetry;  // やり直すボタン
    [SerializeField] private GameObject btnGameOverOther;  // 物語を選ぶボタン

    void Awake()
    {
        btnGameOverRetry.GetComponent<Button>().onClick.AddListener(onTapRetry);
        btnGameOverOther.GetComponent<Button>().onClick.AddListener(onTapOther);
    }

    // ステージからのゲームオーバー（演出は各ステージ側で済んでいる）
    public void doGameOver(int no)
    {
        showGameOver(no);
    }

    // ゲームオーバー画面の表示
    public void showGameOver(int no)
    {
        BgmManager.Instance.StopImmediately();
        gameOverImage.GetComponent<Image>().sprite = Resources.Load<Sprite>("GameOver/go_" + no);
        gameOverPanel.SetActive(true);
        SoundControl.Instance.playSE("s_go_a", false);
    }

    // 同じステージをやり直す
    public void OnTapRetryStageFromMenu()
    {
        StageManager.Instance.OnTapRetryStage(StageManager.Instance.StageNumber);
    }

    // 物語選択へ戻る
    public void OnTapOtherStageFromMenu()
    {
        StageManager.Instance.isSelected = false;
        SceneManager.LoadScene(Const.SCENE_TITLE);
    }

    private void onTapRetry()
    {
        SoundControl.Instance.playSE("s_button", false);
        OnTapRetryStageFromMenu();
    }

    private void onTapOther()
    {
        SoundControl.Instance.playSE("s_button", false);
        OnTapOtherStageFromMenu();
    }
}

/*
 * Runs the in-stage pause menu. On enable it finds the GameOverManager, plays the menu sound and
 * sets the sound button's sprite from the current SoundControl setting. The buttons, wired once on
 * the first opening, close the panel, toggle sound, retry the stage or choose another story
 * through GameOverManager, or open the official web page.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using UniRx.Triggers;

//メニューボタンの動作を管理                                                                                
public class MenuAction : MonoBehaviour
{
    [SerializeField]
    private Button closeButton = null;//メニューの閉じるボタン
    [SerializeField]
    private Button retryButton = null;//やり直すボタン
    [SerializeField]
    private Button otherButton = null;//物語を選ぶボタン
    [SerializeField]
    private Button soundButton = null;//サウンド再生するボタン
    [SerializeField]
    private Button infoButton = null;//制作会社WEBに案内するボタン

    [SerializeField]
    private GameObject menuPanel = null;//メニューパネル
    [SerializeField]
    private Sprite soundOnImage = default; //音ON画像
    [SerializeField]
    private Sprite soundOffImage = default;//音OFF画像

    private GameOverManager gameoverManager = null;//GAMEOVER画面

    private string infoURL = "https://apps.example";

    void OnEnable()
    {
        //GameOverManager追加
        if (gameoverManager == null)
        {
            gameoverManager = GameObject.FindGameObjectWithTag("Manager").GetComponent<GameOverManager>();
        }

        SoundControl.Instance.playSE("s_menu", false);//サウンド

        //サウンド設定画像表示
        if (SoundControl.Instance.isSoundEnabled()) soundButton.GetComponent<Image>().sprite = soundOnImage;
        else soundButton.GetComponent<Image>().sprite = soundOffImage;
    }

    void Awake()
    {
        //メニューを閉じるボタンが押されたとき
        closeButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_cancel", false);//サウンド
                menuPanel.SetActive(false);//メニューパネルを非表示
            });

        //サウンド再生ボタンが押されたとき
        soundButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                // The sprite and the setting flip together. Switching off plays no sound effect.
                // Switching on enables sound first and then plays the button sound, so the tap is
                // heard under the new setting.
                if (SoundControl.Instance.isSoundEnabled())
                {
                    soundButton.GetComponent<Image>().sprite = soundOffImage;
                    // サウンドを On -> OFF
                    SoundControl.Instance.disableSoundConfig();
                }
                else
                {
                    soundButton.GetComponent<Image>().sprite = soundOnImage;
                    // サウンドを OFF -> ON
                    SoundControl.Instance.enableSoundConfig();
                    SoundControl.Instance.playSE("s_button", false);//サウンド

                }
            });

        //やり直すボタンが押されたとき
        retryButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                gameoverManager.OnTapRetryStageFromMenu();//やり直すボタンが押された場合
            });

        //ほかの物語を選ぶボタンが押されたとき
        otherButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                gameoverManager.OnTapOtherStageFromMenu();//物語を選ぶボタンが押された場合

            });

        //制作会社のWEBボタンを押したとき
        infoButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                Application.OpenURL(infoURL);//公式サイトを開く
            });

    }
}

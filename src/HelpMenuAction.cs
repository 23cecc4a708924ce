/*
 * Wires the help menu on the bookshelf screen. Cancel hides the menu, and how-to swaps the menu
 * for the instructions panel. The other three buttons each open a fixed web page in the external
 * browser. Every handler plays a sound first: the cancel sound for cancel and the button sound for
 * the rest. The handlers are attached once, when the menu is first shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using UniRx.Triggers;

//ブックシェルフシーンのヘルプメニューを管理                                                                                   
public class HelpMenuAction : MonoBehaviour
{
    [SerializeField]
    private Button howtoButton = null;//操作説明ボタン
    [SerializeField]
    private Button inquiryButton = null;//お問い合わせボタン
    [SerializeField]
    private Button twitterButton = null;//工房の宣伝ボタン
    [SerializeField]
    private Button recommendButton = null;//おすすめボタン
    [SerializeField]
    private Button cancelButton = null;//キャンセルボタン
    [SerializeField]
    private GameObject howToPanel = null;//説明パネル

    /// <summary>
    /// These are the pages opened by the recommend, promotion and inquiry buttons, in that order.
    /// </summary>
    private string url = "https://apps.example";
    private string twitter_acc = "https://twitter.com/example_account";
    private string inq_url = "https://apps.example/mukashimukashi/";
                       
    void Awake()
    {
        //キャンセルボタンが押されたとき
        cancelButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_cancel", false);//サウンド
                gameObject.SetActive(false);//ヘルプメニュー非表示
            });

        //説明のボタンを押したとき
        howtoButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                // The menu hides itself before the instructions panel appears, so only one of the
                // two is visible at a time.
                gameObject.SetActive(false);//ヘルプメニューの非表示
                howToPanel.SetActive(true);//説明パネルの表示
            });

        //おすすめのボタンを押したとき
        recommendButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                Application.OpenURL(url);//作成したアプリの紹介WEBページを開く
            });

        //制作会社の宣伝ボタンを押したとき
        twitterButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                Application.OpenURL(twitter_acc);//宣伝ページを開く

            });
        //お問い合わせボタンを押したとき
        inquiryButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                Application.OpenURL(inq_url);//お問い合わせのページを開く

            });
    }
}

/*
 * Handles help on the story-select screen. Three help buttons, each used in a different screen
 * state, all play the button sound and show the same help menu. isActiveHelp lets other code ask
 * whether that menu is open.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using UniRx.Triggers;

//物語を選ぶシーンのUIを管理                                                                           
public class SelectUIAction : MonoBehaviour
{
    [SerializeField]
    private Button helpButton = null;//ヘルプボタン
    [SerializeField]
    private Button helpButton2 = null;//ヘルプボタン(開く動作で操作説明が起動しているとき使用)
    [SerializeField]
    private Button helpButton3 = null;//ヘルプボタン(開く動作でデモが適用されているとき使用)
    [SerializeField]
    private GameObject helpMenu = null;//ヘルプメニュー

   
    // ヘルプメニュー状態取得
    public bool isActiveHelp()
    {
        // activeSelf reads only the help menu's own flag, so it can be true while a parent object
        // is inactive.
        return helpMenu.activeSelf;
    }

    void Awake()
    {
        //ヘルプボタンが押されたとき
        helpButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                helpMenu.SetActive(true);//ヘルプメニューの表示
            });
        //ヘルプボタンが押されたとき
        helpButton2.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                helpMenu.SetActive(true);//ヘルプメニューの表示
            });
        //ヘルプボタンが押されたとき
        helpButton3.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                helpMenu.SetActive(true);//ヘルプメニューの表示
            });

    }

}

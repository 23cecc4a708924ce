/*
 * Sets the in-stage header title and wires the header buttons each time the header is enabled. The
 * menu button shows the menu panel. The hint button plays the button sound and asks the hint
 * panel's HintManager to show itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using UniRx.Triggers;
using System;

//アクションシーンヘッダメニューを管理                                                                             
public class HeaderMenuAction : MonoBehaviour
{
    [SerializeField]
    private Button menuButton = null;//メニューボタン
    [SerializeField]
    private Button hintButton = null;//ヒントボタン
    [SerializeField]
    private Text headerText = null;//ヘッダテキスト

    [SerializeField]
    private GameObject menuPanel = null;//メニューパネル
    [SerializeField]
    private GameObject hintPanel = null;//ヒントパネル

    void OnEnable()
    {
        //ヘッダテキスト設定
        headerText.text = Const.ChangeSceneText[StageManager.Instance.StageNumber - 1];

        //メニューボタンを押したとき
        menuButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                menuPanel.SetActive(true);
            });

        //ヒントボタンを押したとき
        hintButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);
                hintPanel.GetComponent<HintManager>().ShowPanel();
            });
    }
}

/*
 * Steps through three instruction panels. The first next button moves from panel 1 to panel 2, and
 * the second moves from panel 2 to panel 3. OK closes the whole instructions object. Each step
 * plays the button sound and hides the current panel before showing the next.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using UniRx.Triggers;
using System;

//ブックシェルフの説明パネルを管理                                                                                  
public class HowToAction : MonoBehaviour
{
    [SerializeField]
    private Button nextButton1 = null; //次へ進むボタン
    [SerializeField]
    private Button nextButton2 = null; //次へ進むボタン
    [SerializeField]
    private Button okButton = null;//okボタン

    [SerializeField]
    private GameObject panel1 = null;//説明パネル1
    [SerializeField]
    private GameObject panel2 = null;//説明パネル2
    [SerializeField]
    private GameObject panel3 = null; //説明パネル3

    void Awake()
    {
        //次へ進むボタンが押されたとき
        nextButton1.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                panel1.SetActive(false);
                panel2.SetActive(true);//説明パネル2の表示
            });

        //次へ進むボタンが押されたとき
        nextButton2.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                panel2.SetActive(false);
                panel3.SetActive(true);//説明パネル3の表示
            });

        //okボタンが押されたとき
        okButton.onClick.AsObservable()
            .Subscribe(_ =>
            {
                SoundControl.Instance.playSE("s_button", false);//サウンド
                // Panel 1 is shown again before the object is disabled, so the next time the
                // instructions open they start at the first panel.
                panel3.SetActive(false);
                panel1.SetActive(true);
                gameObject.SetActive(false); //説明パネルを非表示
            });
    }
}

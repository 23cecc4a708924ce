/*
 * Runs a per-stage hint panel with two hints and an answer, and saves whether each one is unlocked
 * as a PlayerPrefs flag keyed by stage and number (3 means the answer). showHintMovie enforces the
 * order hint 1, then hint 2, then the answer, and sends any not-yet-unlocked one to a reward
 * movie. setViewedHint stores a flag and calls RefresHint with autoShowAnswer set. RefresHint,
 * which also runs on enable, builds the hint buttons and texts or switches to the answer view.
 * Texts come from per-language dictionaries keyed "stage_hintNo".
 */
using UnityEngine;
using UnityEngine.UI;

public class HintManager : MonoBehaviour
{
    [SerializeField] private GameObject[] btnHints;
    [SerializeField] private GameObject hintObjRoot;
    [SerializeField] private Text answerHeader;
    [SerializeField] private Text answerText;
    [SerializeField] private Sprite HintOnImage;
    /// <summary>
    /// Indexed by hint index 0 and 1; RefresHint picks one of these arrays by locale for buttons
    /// whose hint is still locked.
    /// </summary>
    [SerializeField] private Sprite[] hintOffImages;
    [SerializeField] private Sprite[] hintOffImages_zh;
    [SerializeField] private Sprite[] hintOffImages_ko;
    [SerializeField] private Sprite[] hintOffImages_en;

    [SerializeField] private Sprite hintBG;
    [SerializeField] private Sprite answerBG;


    [SerializeField] private Text[] hintHeadTexts;
    [SerializeField] private Text[] hintTexts;
    [SerializeField] private GameObject hintPanel;
    [SerializeField] private GameObject btnHintClose;

    
    void Awake()
    {
        // RefresHint and getHintMsg query LocalizeUtil.Instance, so one is created on a new
        // GameObject if none exists yet.
        if (LocalizeUtil.Instance == null)
        {
            var go = new GameObject("Localize");
            go.AddComponent<LocalizeUtil>();
        }

        if (btnHintClose != null)
        {
            btnHintClose.GetComponent<Button>().onClick.AddListener(onCloseHint);
        }

    }

    //ヒントパネルの表示
    public void ShowPanel() {
        // Activating an inactive object fires OnEnable and so RefresHint; if the object is already
        // active, no refresh happens here.
        this.gameObject.SetActive(true);
        hintPanel.GetComponent<CanvasGroup>().alpha = 1;
        hintPanel.GetComponent<CanvasGroup>().blocksRaycasts = true;
        hintPanel.GetComponent<CanvasGroup>().interactable = true;
    }

    //ヒントパネルを非表示
    public void HidePanel() {
        // Only the CanvasGroup is hidden, so the GameObject stays active and a later ShowPanel
        // does not refresh through OnEnable.
        hintPanel.GetComponent<CanvasGroup>().alpha = 0;
        hintPanel.GetComponent<CanvasGroup>().blocksRaycasts = false;
        hintPanel.GetComponent<CanvasGroup>().interactable = false;
    }



    public void onCloseHint()
    {
        SoundControl.Instance.playSE("s_button", false);
        HidePanel();
        // ActiveHints also resets the background to hintBG, so the panel reopens in hint view even
        // after the answer was shown.
        ActiveHints();
    }
    public void showHintMovie(int hintNo)
    {

        // Example: on stage 5, if HINT_SHOWED_STAGE_5_1 is unset, pressing hint 2 does nothing.
        if (hintNo == 2)
        {
            //ヒント1もまだならそもそも表示しない
            if (!isShowedHint(StageManager.Instance.StageNumber, 1))
            {
                return;
            } 
                
        }else if (hintNo == 3)
        {
            //ヒント2もまだならそもそも表示しない
            if (!isShowedHint(StageManager.Instance.StageNumber, 2))
            {
                return;
            }
            //答え見てる場合もそのまま表示
            if (isShowedAnswer(StageManager.Instance.StageNumber))
            {
                // Once the answer is unlocked, it is shown directly without a movie.
                SoundControl.Instance.playSE("s_button", false);
                //hintPanel背景を答え用に
                hintPanel.GetComponent<Image>().sprite = answerBG;
                //hint非表示　答え表示
                ActiveAnswer();
                answerText.text = getHintMsg(StageManager.Instance.StageNumber, 3);
                return;
            }

        }
        // Hints that are already unlocked return silently; otherwise the stage and hint number are
        // passed to the reward movie call.
        if (!isShowedHint(StageManager.Instance.StageNumber, hintNo))
        {
            SoundControl.Instance.playSE("s_button", false);
            AdmobMovieAdsManager.Instance.playRewardMovie(StageManager.Instance.StageNumber, hintNo);
        }else
        {
            return;
        }
    }



    public void RefresHint(bool autoShowAnswer = false)
    {
        // Once the answer flag is set, the else branch takes over completely, whatever the hint
        // flags are.
        if (!isShowedAnswer(StageManager.Instance.StageNumber)) {        //ヒント見せる
            
            //hintPanel背景をヒント用に
            hintPanel.GetComponent<Image>().sprite = hintBG;
            // Index 0 and 1 map to hint numbers 1 and 2 for the flag and the text lookup.
            for (var hintNo = 0; hintNo < getHintCount(); hintNo++)
            {
                if (isShowedHint(StageManager.Instance.StageNumber, hintNo + 1))
                {
                    //開放済み情報2つセット
                    hintHeadTexts[hintNo].gameObject.SetActive(true);
                    hintTexts[hintNo].gameObject.SetActive(true);
                    btnHints[hintNo].GetComponent<Image>().sprite = HintOnImage;
                    hintTexts[hintNo].text = getHintMsg(StageManager.Instance.StageNumber, hintNo + 1);
                }
                else
                {
                    //ボタン情報2つ非表示
                    hintHeadTexts[hintNo].gameObject.SetActive(false);
                    hintTexts[hintNo].gameObject.SetActive(false);
                    // Both Chinese locales share the zh sprites; any locale not matched falls to
                    // hintOffImages.
                    if (LocalizeUtil.Instance.isChineseTW() || LocalizeUtil.Instance.isChineseCH())
                    {
                        btnHints[hintNo].GetComponent<Image>().sprite = hintOffImages_zh[hintNo];
                    }
                    else if (LocalizeUtil.Instance.isKorea())
                    {
                        btnHints[hintNo].GetComponent<Image>().sprite = hintOffImages_ko[hintNo];
                    }
                    else if (LocalizeUtil.Instance.isEnglish())
                    {
                        btnHints[hintNo].GetComponent<Image>().sprite = hintOffImages_en[hintNo];
                    }
                    else
                    {
                        btnHints[hintNo].GetComponent<Image>().sprite = hintOffImages[hintNo];
                    }

                }
            }
            //ヒント表示切り替え
            ActiveHints();

        } else {                                                 //答え見せる 
            // With the answer unlocked, both hints are shown as open even if their own flags were
            // never set.
            hintHeadTexts[0].gameObject.SetActive(true);
            hintTexts[0].gameObject.SetActive(true);
            btnHints[0].GetComponent<Image>().sprite = HintOnImage;       //ヒントボタン1枚目表示開放済に切り替え
            hintTexts[0].text =  getHintMsg(StageManager.Instance.StageNumber, 1);

            hintHeadTexts[1].gameObject.SetActive(true);
            hintTexts[1].gameObject.SetActive(true);                      //ヒントボタン2枚目表示開放済み切り替え
            btnHints[1].GetComponent<Image>().sprite = HintOnImage;
            hintTexts[1].text =  getHintMsg(StageManager.Instance.StageNumber, 2);

            //ステージ初見でこのステージの答えを要求した場合
            if (autoShowAnswer)
            {
                hintPanel.GetComponent<Image>().sprite = answerBG;            //答え用背景に切り替え
                ActiveAnswer();                                               //ヒントの代わりに答え表示
                answerText.text = getHintMsg(StageManager.Instance.StageNumber, 3);              //答えテキスト更新
            }       
            
            
        }
    }

    void OnEnable()
    {
        //ヒントの表示状態更新
        RefresHint(false);

    }
    //ヒントの表示
    private void ActiveHints()
    {
        hintObjRoot.SetActive(true);                                     //ヒント
        answerHeader.gameObject.SetActive(false);                        //答え
        answerText.gameObject.SetActive(false);
        hintPanel.GetComponent<Image>().sprite = hintBG;
    }
    //答えの表示
    private void ActiveAnswer()
    {
        hintObjRoot.SetActive(false);                                     //ヒント
        answerHeader.gameObject.SetActive(true);                        //答え
        answerText.gameObject.SetActive(true);
    }

    //２つで固定なのでdefine 
    private int getHintCount()
    {
        // The loop in RefresHint relies on btnHints, hintHeadTexts, hintTexts and the
        // locked-sprite arrays having at least two entries.
        return 2;
    }

    /// <summary>
    /// The key joins stage and hint number, e.g. stage 3 and hint 2 give "3_2"; hint number 3
    /// returns the answer text.
    /// </summary>
    private string getHintMsg(int stage,int hintNo)
    {
        if (LocalizeUtil.Instance.isChineseTW()) {
            return ConstZh_TW.HintDic[stage + "_" + hintNo];
        }else if (LocalizeUtil.Instance.isChineseCH()) {
            return ConstZh_CN.HintDic[stage + "_" + hintNo];
        }
        else if(LocalizeUtil.Instance.isKorea()) {
            return ConstKo.HintDic[stage + "_" + hintNo];
        }
        else if (LocalizeUtil.Instance.isEnglish()) {
            return ConstEn.HintDic[stage + "_" + hintNo];
        }
        else
        {
            return Const.HintDic[stage + "_" + hintNo];
        }

    }
    
    public bool isShowedHint(int stage,int hintNo)
    {
        // A missing key reads as 0, and any nonzero value counts as unlocked.
        if (UnityEngine.PlayerPrefs.GetInt(getKeyString(stage, hintNo), 0) == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    public bool isShowedAnswer(int stage)
    {
        // The answer shares the hint flag scheme under number 3.
        return isShowedHint(stage, 3);
    }
    public void setViewedHint(int stage,int hintNo)
    {
        UnityEngine.PlayerPrefs.SetInt(getKeyString(stage, hintNo), 1);
        // For hints 1 and 2 before the answer is unlocked, the true argument has no effect; for
        // number 3 it switches the panel to the answer.
        RefresHint(true);

    }
    private string getKeyString(int stage, int hintNo)
    {
        // Example: stage 7, hint 3 gives "HINT_SHOWED_STAGE_7_3".
        return "HINT_SHOWED_STAGE_" + stage + "_" + hintNo;
    }





    private void showHintBtns(int showedHint)
    {
    }



}

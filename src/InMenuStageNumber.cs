/*
 * Each time the object is enabled, the stage label is set from StageManager's stage number with a
 * localized prefix, and then the stage-number font is applied.
 */
using UnityEngine;
using UnityEngine.UI;

public class InMenuStageNumber : MonoBehaviour {

    [SerializeField]
    Text stageText;

    // Use this for initialization
    void OnEnable () {
        // Stage 12 in English shows "Stage12" with no space; any number above 30, such as 31,
        // shows "SP".
        if (StageManager.Instance.StageNumber <= 30)
        {
            if (LocalizeUtil.Instance.isChineseCH())
            {
                this.stageText.text = "关卡"+StageManager.Instance.StageNumber;
            }
            else if (LocalizeUtil.Instance.isChineseTW())
            {
                this.stageText.text = "關卡" + StageManager.Instance.StageNumber;
            }
            else if (LocalizeUtil.Instance.isKorea())
            {
                this.stageText.text = "스테이지" + StageManager.Instance.StageNumber;
            }
            else if (LocalizeUtil.Instance.isEnglish())
            {
                this.stageText.text = "Stage" + StageManager.Instance.StageNumber;
            }
            else
            {
                this.stageText.text = "ステージ" + StageManager.Instance.StageNumber;
            }
        }
        else {
            this.stageText.text = "SP";
        }
        stageText.font = LocalizeUtil.Instance.getStageNumberFont();
    }
}

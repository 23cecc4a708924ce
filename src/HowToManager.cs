/*
 * Runs a two-step how-to panel that plays its animations with LeanTween. OnEnable shows the first
 * background and the first localized message, then plays a finger tap that swaps the key for the
 * item. Each press of the Next button runs onNextProcess, and isFinishButton decides what that
 * press does. The first press shows step two and moves the item toward fingerTarget2, after which
 * finishAnim shows the third background. The second press hides the panel, and resetItems puts the
 * step-one state back for the next time the panel opens.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HowToManager : MonoBehaviour {
	[SerializeField]
	GameObject finger;
    [SerializeField]
    GameObject key;
    [SerializeField]
    GameObject item;
    [SerializeField]
    GameObject fingerTarget1;
    [SerializeField]
    GameObject fingerTarget2;

    [SerializeField]
    Sprite bg1;
    [SerializeField]
    Sprite bg2;
    [SerializeField]
    Sprite bg3;

    [SerializeField]
    GameObject btnNext;

    [SerializeField]
    Sprite btnFinishImage;
	[SerializeField]
	Sprite btnFirstImage;

    [SerializeField]
    Text howtoText;

	/// <summary>
	/// Saved in onStartAnimTap each time the panel opens, before any tween moves the item;
	/// resetItems moves the item back to this position.
	/// </summary>
	Vector2 oldItemPos;

	/// <summary>
	/// False on step one and true after the first Next press; it picks which branch onNextProcess
	/// runs.
	/// </summary>
	bool isFinishButton;

	public void onStartAnimTap(){
        
		this.oldItemPos = this.item.transform.position;
        // After a 1-second delay the finger tilts to 30 degrees over 0.3 seconds. When that
        // finishes, the item replaces the key, the first target hides and the finger turns back to
        // 0.
        LeanTween.rotateZ(finger, 30f, 0.3f).setDelay (1).setOnComplete (()=>{
            this.key.SetActive (false);
            this.item.SetActive (true);
			this.fingerTarget1.SetActive(false);
			LeanTween.rotateZ(finger,0,0.3f);
        });
	}
		
	public void onTapNext(){
		StartCoroutine (this.onNextProcess ());
	}

	IEnumerator onNextProcess(){
		if (!this.isFinishButton) {
			// cancelAll stops every running LeanTween tween, including a start animation that is
			// still waiting. The coroutine then waits for the end of the frame before it changes
			// any objects.
			LeanTween.cancelAll ();
			yield return new WaitForEndOfFrame ();
			this.isFinishButton = true;
			this.key.SetActive (false);
			this.finger.SetActive (false);
			// Puts the finger back to no rotation, because a cancelled tween can leave it tilted.
			finger.transform.localRotation = Quaternion.identity;
			this.GetComponent<Image>().sprite = this.bg2;
			// Picks the step-two message by language, with Japanese as the fallback; every branch
			// uses the same font from getHowToFont.
			if (LocalizeUtil.Instance.isChineseTW()) {
				this.howtoText.text = Const.howtoMsg2_ZHTW;
				howtoText.font = LocalizeUtil.Instance.getHowToFont();
			} else if (LocalizeUtil.Instance.isChineseCH()) {
				this.howtoText.text = Const.howtoMsg2_ZHCN;
				howtoText.font = LocalizeUtil.Instance.getHowToFont();
			} else if (LocalizeUtil.Instance.isKorea()) {
				this.howtoText.text = Const.howtoMsg2_KO;
				howtoText.font = LocalizeUtil.Instance.getHowToFont();
			} else if (LocalizeUtil.Instance.isEnglish()) {
				this.howtoText.text = Const.howtoMsg2_EN;
				howtoText.font = LocalizeUtil.Instance.getHowToFont();
			} else {
				this.howtoText.text = Const.howtoMsg2_JP;
				howtoText.font = LocalizeUtil.Instance.getHowToFont();
			}

			this.item.SetActive (true);
			this.fingerTarget1.SetActive (true);
			this.btnNext.GetComponent<Image> ().sprite = this.btnFinishImage;
			// The item moves over 1 second after a 0.5-second delay, and finishAnim then waits 0.3
			// seconds more, so bg3 appears about 1.8 seconds after the press.
			LeanTween.move (item, this.fingerTarget2.transform.position, 1).setDelay (0.5f).setOnComplete (() => {
				StartCoroutine (this.finishAnim ());
			});
		}else{
			// Cancelling here stops a move tween that has not finished, so its callback can't
			// start finishAnim after the panel is hidden.
			LeanTween.cancelAll ();
			yield return new WaitForEndOfFrame ();
			this.gameObject.SetActive (false);
			this.resetItems ();
		}
			
	}

	IEnumerator finishAnim(){
		yield return new WaitForSeconds (0.3f);
		this.item.SetActive (false);
		this.GetComponent<Image>().sprite = this.bg3;
	}

    // Use this for initialization
    void OnEnable () {
        this.GetComponent<Image>().sprite = this.bg1;
        if (LocalizeUtil.Instance.isChineseTW())
        {
            this.howtoText.text = Const.howtoMsg1_ZHTW;
            howtoText.font = LocalizeUtil.Instance.getHowToFont();
        }
        else if (LocalizeUtil.Instance.isChineseCH())
        {
            this.howtoText.text = Const.howtoMsg1_ZHCN;
            howtoText.font = LocalizeUtil.Instance.getHowToFont();
        }
        else if (LocalizeUtil.Instance.isKorea())
        {
            this.howtoText.text = Const.howtoMsg1_KO;
            howtoText.font = LocalizeUtil.Instance.getHowToFont();
        }
        else if (LocalizeUtil.Instance.isEnglish())
        {
            this.howtoText.text = Const.howtoMsg1_EN;
            howtoText.font = LocalizeUtil.Instance.getHowToFont();
        }
        else
        {
            this.howtoText.text = Const.howtoMsg1_JP;
            howtoText.font = LocalizeUtil.Instance.getHowToFont();
        }

        this.onStartAnimTap ();
	}

	void OnDisable(){
		this.resetItems ();
	}

	/// <summary>
	/// Puts back the step-one state: the first background and message, the finger and key shown,
	/// the item hidden at its saved position, the first button image, and the flag cleared.
	/// </summary>
	void resetItems(){
        this.GetComponent<Image>().sprite = this.bg1;
        if (LocalizeUtil.Instance.isChineseTW())
        {
            this.howtoText.text = Const.howtoMsg1_ZHTW;
            howtoText.font = LocalizeUtil.Instance.getHowToFont();
        }
        else if (LocalizeUtil.Instance.isChineseCH())
        {
            this.howtoText.text = Const.howtoMsg1_ZHCN;
            howtoText.font = LocalizeUtil.Instance.getHowToFont();
        }
        else if (LocalizeUtil.Instance.isKorea())
        {
            this.howtoText.text = Const.howtoMsg1_KO;
            howtoText.font = LocalizeUtil.Instance.getHowToFont();
        }
        else if (LocalizeUtil.Instance.isEnglish())
        {
            this.howtoText.text = Const.howtoMsg1_EN;
            howtoText.font = LocalizeUtil.Instance.getHowToFont();
        }
        else
        {
            this.howtoText.text = Const.howtoMsg1_JP;
            howtoText.font = LocalizeUtil.Instance.getHowToFont();
        }

        this.finger.SetActive(true);
        this.key.SetActive(true);
		this.item.transform.position = this.oldItemPos;
		this.item.SetActive (false);
		this.btnNext.GetComponent<Image> ().sprite = this.btnFirstImage;
		this.isFinishButton = false;
	}

    void Start () {
		
	}
}

/*
 * Runs a stage whose tap handlers collect item/houtyou2, item/houtyou3 and item/togiishi and
 * toggle the osiire and tudura sprites, while ItemUseAction routes drops. Placing item/togiishi on
 * target_togiishi sets cond_IsUsedTogiishi, which both obj_momoba drops require. houtyou2 on
 * obj_momoji or obj_momoba leads to game over codes 7 or 8, and houtyou3 on obj_momoba grants
 * item/houtyou1 after two seconds. Dropping item/houtyou1 on obj_momoji plays the anim1
 * SpriteAnimation. Its onFinished handler starts doMomotaro, which rebuilds the scene, raises
 * obj_momotaro and shows the clear mark.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Firebase.Analytics;

public class Stage4Action : MonoBehaviour {
	[SerializeField]
	private GameObject obj_osiire;

	[SerializeField]
	private GameObject obj_tudura_up;

	[SerializeField]
	private GameObject obj_tudura_down;

	[SerializeField]
	private GameObject obj_houtyou2;

	[SerializeField]
	private GameObject obj_houtyou3;

	[SerializeField]
	private GameObject obj_togiisi;

	[SerializeField]
	private GameObject obj_momoba;

	[SerializeField]
	private GameObject obj_momoji;

	[SerializeField]
	private GameObject obj_momo;

	[SerializeField]
	private GameObject obj_manaita;

	[SerializeField]
	private GameObject target_togiishi;

	[SerializeField]
	private GameObject taparea_osiire_close;

	[SerializeField]
	private GameObject taparea_osiire_open;

	[SerializeField]
	private GameObject obj_momotaro;

	[SerializeField]
	private GameObject target_momotaro;

	[SerializeField]
	private GameObject anim1;
	[SerializeField]
	private GameObject clearEffect;

	[SerializeField]
	private ImageData _imageData;

	/// <summary>
	/// cond_IsUsedTogiishi starts false. Until useTogiishi sets it, houtyou drops on obj_momoba
	/// match no branch in ItemUseAction.
	/// </summary>
	private bool cond_IsOpenOsiire;
	private bool cond_IsUsedTogiishi;
	private bool cond_IsOpenTuduraUp;
	private bool cond_IsOpenTuduraDown;

	private MaskedWindow gameOverMask;

	[SerializeField]
	private ItemManager itemManager;
	private ClearManager clearManager;
	private GameOverManager gameOverManager;

	private SnapScrollRect snapScroll;

	/// <summary>
	/// The same manager setup and tag lookups as the other stage classes.
	/// </summary>
	public void Awake() {
		if(BgmManager.Instance == null) {
			var globalBgmManagerGameObj = new GameObject("BgmManager");
			var globalBgmManager = globalBgmManagerGameObj.AddComponent<BgmManager>();
			BgmManager.Instance.DebugMode = false; // BGMでログを吐かないようにする
		}

		if(StageManager.Instance == null) {
			GameObject stageManagerObj = new GameObject("StageManager");
			var stageManager = stageManagerObj.AddComponent<StageManager>();
		}

		var manager = GameObject.FindGameObjectWithTag("Manager");

		if(clearManager == null) {
			clearManager = manager.GetComponent<ClearManager>();
		}

		if(gameOverManager == null) {
			gameOverManager = manager.GetComponent<GameOverManager>();
		}

		if(gameOverMask == null) {
			gameOverMask = GameObject.FindGameObjectWithTag("MaskWindow").GetComponent<MaskedWindow>();
		}

		if(snapScroll == null) {
			snapScroll = GameObject.FindGameObjectWithTag("snapScroll").GetComponent<SnapScrollRect>();
		}
	}

	void OnDisable() {
	}

	void OnEnable() {
		BgmManager.Instance.Play("BGM_momotarou", true);

		var am = GameObject.FindGameObjectWithTag("Manager");
		if(am != null){
			am.GetComponent<ActionManager>().AddAction(ItemUseAction);
		}
	}

	/// <summary>
	/// The tudura objects and the two tap areas follow the osiire state, with exactly one tap area
	/// active.
	/// </summary>
	public void OnTapOsiire() {
		CondUtil.ToggleStatus(ref cond_IsOpenOsiire);
		SoundControl.Instance.playSE("s_osiire_b");
		obj_osiire.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenOsiire, _imageData.GetObjectSprite("m16_osiire2"), _imageData.GetObjectSprite("m15_osiire1"));
		obj_tudura_up.SetActive(cond_IsOpenOsiire);
		obj_tudura_down.SetActive(cond_IsOpenOsiire);

		if (cond_IsOpenOsiire) {
			taparea_osiire_open.SetActive(true);
			taparea_osiire_close.SetActive(false);
		} else {
			taparea_osiire_open.SetActive(false);
			taparea_osiire_close.SetActive(true);
		}
	}

	public void OnTapHoutyou2() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_get");
		obj_houtyou2.SetActive (false);
		itemManager.OnTappedItem ("item/houtyou2");
		itemManager.getItemPopup ("m36_houtyou2_pop");
	}

	public void OnTapHoutyou3() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_get");
		obj_houtyou3.SetActive (false);
		itemManager.OnTappedItem ("item/houtyou3");
		itemManager.getItemPopup ("m37_houtyou3_pop");
	}

	public void OnTapTogiishi() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_get");
		obj_togiisi.SetActive (false);
		itemManager.OnTappedItem ("item/togiishi");
		itemManager.getItemPopup ("m38_togiishi_pop");
	}

	/// <summary>
	/// These handlers only toggle the tudura sprites; no item is revealed in this stage.
	/// </summary>
	public void OnTapTuduraUp() {
		SoundControl.Instance.playSE("s_open");
		CondUtil.ToggleStatus(ref cond_IsOpenTuduraUp);
		obj_tudura_up.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenTuduraUp, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));
	}

	public void OnTapTuduraDown() {
		SoundControl.Instance.playSE("s_open");
		CondUtil.ToggleStatus(ref cond_IsOpenTuduraDown);
		obj_tudura_down.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenTuduraDown, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));
	}

	public void OnTapIrori() {
	}

	public void OnTapClear() {
		SoundControl.Instance.playSE ("s_cl_mark");
		CoroutineUtils.CallWaitForSeconds(1.5f, () => {
			clearManager.doClear(4, 4);
		});
	}

	private void showClearMark(){
		gameOverMask.Hide();
		SoundControl.Instance.playSE("s_cl_appearance");
		clearEffect.SetActive(true);
	}

	/// <summary>
	/// Sets target_togiishi's Image to fully opaque white and sets the flag that unlocks the
	/// obj_momoba drops.
	/// </summary>
	public void useTogiishi() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_put");
		itemManager.deleteItem ("item/togiishi");
		target_togiishi.GetComponent<Image> ().color = new Color(1, 1, 1, 1);

		cond_IsUsedTogiishi = true;
		gameOverMask.Hide();
	}

	/// <summary>
	/// This drop needs no flag. The item is deleted and doGameOver(7) follows one second later.
	/// </summary>
	public void useHoutyou2ToMomoji() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_pon");
		itemManager.deleteItem ("item/houtyou2");

		CoroutineUtils.CallWaitForSeconds (1f, () => {
			gameOverManager.doGameOver(7);
		});
	}

	/// <summary>
	/// Swaps obj_momoba to c06_momoba6 and deactivates target_togiishi, then calls doGameOver(8)
	/// after 1 s.
	/// </summary>
	public void useHoutyou2ToMomoba() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_pon");
		itemManager.deleteItem ("item/houtyou2");
		obj_momoba.GetComponent<Image> ().sprite = _imageData.GetCharaSprite("c06_momoba6");
		obj_momoba.GetComponent<Image> ().SetNativeSize ();
		target_togiishi.SetActive (false);

		CoroutineUtils.CallWaitForSeconds (1f, () => {
			gameOverManager.doGameOver(8);
		});
	}

	/// <summary>
	/// Makes the same sprite change as the houtyou2 drop, but waits 2 s and then grants
	/// item/houtyou1 instead of ending the game.
	/// </summary>
	public void useHoutyou3ToMomoba() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_put");
		itemManager.deleteItem ("item/houtyou3");
		obj_momoba.GetComponent<Image> ().sprite = _imageData.GetCharaSprite("c06_momoba6");
		obj_momoba.GetComponent<Image> ().SetNativeSize ();
		target_togiishi.SetActive (false);

		CoroutineUtils.CallWaitForSeconds (2f, () => {
			getItemHoutyou1();
		});
	}

	/// <summary>
	/// Restores the c01_momoba1 sprite. SetNativeSize after each sprite swap resizes the Image to
	/// match the new sprite.
	/// </summary>
	private void getItemHoutyou1(){
		SoundControl.Instance.playSE ("s_get");
		itemManager.OnTappedItem ("item/houtyou1");
		itemManager.getItemPopup ("m35_houtyou1_pop");
		obj_momoba.GetComponent<Image> ().sprite = _imageData.GetCharaSprite("c01_momoba1");
		obj_momoba.GetComponent<Image> ().SetNativeSize ();
	}

	/// <summary>
	/// Hides obj_momoji, obj_momo and obj_manaita while anim1 plays. The onFinished handler is
	/// added before anim1 is activated and its StartAnimation coroutine begins. doMomotaro
	/// reactivates those objects with new sprites.
	/// </summary>
	public void useHoutyou1ToMomoji() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_a01");
		itemManager.deleteItem ("item/houtyou1");
		obj_momoji.SetActive (false);
		obj_momo.SetActive (false);
		obj_manaita.SetActive (false);

		anim1.GetComponent<SpriteAnimation>().onFinished += ()=>{
			StartCoroutine(doMomotaro());
		};

		anim1.SetActive (true);
		StartCoroutine(anim1.GetComponent<SpriteAnimation>().StartAnimation());
	}

	/// <summary>
	/// All the work happens before the single yield. The 0.2 s move of obj_momotaro to
	/// target_momotaro's local y finishes by calling showClearMark, which hides the mask and shows
	/// clearEffect.
	/// </summary>
	IEnumerator doMomotaro() {
		obj_manaita.SetActive (true);
		obj_momo.GetComponent<Image> ().sprite = _imageData.GetObjectSprite("m34-2_bigmomo3");
		obj_momoji.GetComponent<Image> ().sprite = _imageData.GetCharaSprite("c09_momooji2");
		obj_momoba.GetComponent<Image> ().sprite = _imageData.GetCharaSprite("c07_momoba7");
		obj_momo.SetActive (true);
		obj_momoba.SetActive (true);
		obj_momoji.SetActive (true);
		obj_momotaro.SetActive (true);
		SoundControl.Instance.playSE ("s_baby-jumping");
		LeanTween.moveLocalY (obj_momotaro, target_momotaro.transform.localPosition.y, 0.2f).setOnComplete (() => {
			showClearMark ();
		});
		yield return null;
	}

	/// <summary>
	/// Checks run in order. For example, item/houtyou2 on obj_momoba before togiishi has been
	/// placed matches nothing and is ignored, while houtyou2 on obj_momoji needs no flag.
	/// </summary>
	public void ItemUseAction(string self, string target, string tag, string targetTag , GameObject targetObj){
		if (tag == "item/togiishi" && target == "target_togiishi") {
			useTogiishi ();
		} else if (tag == "item/houtyou2" && target == "obj_momoji") {
			useHoutyou2ToMomoji ();
		} else if (tag == "item/houtyou2" && target == "obj_momoba" && cond_IsUsedTogiishi){
			useHoutyou2ToMomoba ();
		} else if (tag == "item/houtyou3" && target == "obj_momoba" && cond_IsUsedTogiishi) {
			useHoutyou3ToMomoba ();
		} else if (tag == "item/houtyou1" && target == "obj_momoji") {
			useHoutyou1ToMomoji ();
		}
	}

}

/*
 * Runs one puzzle stage. Tapping the lid shows a ladle. Using that ladle on the water jar swaps it
 * for a filled ladle. Pouring the filled ladle on obj_poti marks the character as cleaned. Only
 * after that does tapping the character show the clear mark, and tapping the mark calls
 * ClearManager. Item use reaches ItemUseAction, which OnEnable registers with the ActionManager.
 * Other taps, and tapping the character before cleaning, schedule game over. Each sequence first
 * shows gameOverMask to block input while it plays.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Stage17Action : MonoBehaviour
{
	#region
	[SerializeField] private GameObject obj_tudura;				//フタ
	[SerializeField] private GameObject obj_hisyaku;			//柄杓
	[SerializeField] private GameObject obj_hisyaku2;			//水の入った柄杓

	[SerializeField] private GameObject obj_hebi0;				//ヘビ0
	[SerializeField] private GameObject target_hebi0;			//ヘビ0

	[SerializeField] private GameObject obj_hebi;				//ヘビ
	[SerializeField] private GameObject target_hebi;			//ヘビ
	[SerializeField] private GameObject obj_poti;				//ポチ
	[SerializeField] private GameObject obj_inu;				//犬
	[SerializeField] private GameObject clearEffect;			//クリアマーク

	[SerializeField] ImageData _imageData;

	/// <summary>
	/// All three flags start false: the lid is closed, the character is not cleaned and has not
	/// been tapped.
	/// </summary>
	private bool cond_IsOpenTudura;			//蓋が開いているかどうかのフラグ
	private bool cond_IsPotiCleaned;		//ポチがキレイかどうかのフラグ
	private bool cond_IsPotiTapped;			//ポチをタップしたかどうか

	/// <summary>
	/// Set once the ladle is picked up. After the ladle becomes item/hisyaku2,
	/// CheckItem("item/hisyaku1") is false again, so this flag alone keeps the ladle from
	/// reappearing when the lid is reopened.
	/// </summary>
	private bool cond_hasHisyaku = false;
	#endregion
	private MaskedWindow gameOverMask;
	[SerializeField] private ItemManager itemManager;
	ClearManager clearManager;
	GameOverManager gameOverManager;
	SnapScrollRect snapScroll;
	public void Awake()
	{
		// Creates a BgmManager host when none exists. The next line reads BgmManager.Instance,
		// which relies on the added component assigning it. OnEnable needs an instance to play the
		// stage music.
		if (BgmManager.Instance == null) {
			GameObject bgmManager = new GameObject ("BgmManager");
			bgmManager.AddComponent<BgmManager> ();
			BgmManager.Instance.DebugMode = false;
		}
		if (StageManager.Instance == null) {
			GameObject stageManagerObj = new GameObject ("StageManager");
			stageManagerObj.AddComponent<StageManager> ();
		}

		//ゲーム中のアクションを呼ぶ
		GameObject manager = GameObject.FindGameObjectWithTag ("Manager");
		if (clearManager == null)
		{
			clearManager = manager.GetComponent<ClearManager> ();
		}
		if (gameOverManager == null)
		{
			gameOverManager = manager.GetComponent<GameOverManager> ();
		}
		
		//操作中はクリックさせない
		if(gameOverMask == null)
		{
			gameOverMask = GameObject.FindGameObjectWithTag ("MaskWindow").GetComponent<MaskedWindow> ();
		}

		//スナップスクロール
		if(snapScroll == null)
		{
			snapScroll = GameObject.FindGameObjectWithTag ("snapScroll").GetComponent<SnapScrollRect>();
		}
	}

	private void OnDisable() {
	}

	void OnEnable(){
		BgmManager.Instance.Play ("BGM_hanasaka");
		GameObject manager = GameObject.FindGameObjectWithTag ("Manager");
		if(manager != null)
		{
			// Item drops are delivered to ItemUseAction only through this registration, which is
			// made on every enable.
			manager.GetComponent<ActionManager> ().AddAction (ItemUseAction);
		}
	}

	#region 触る系
	//蓋を触ったら
	public void OnTapTudura()
	{
		SoundControl.Instance.playSE ("s_open");
		// The flag is toggled first, and the sprite is then chosen from the two lid images by the
		// new flag value.
		CondUtil.ToggleStatus (ref cond_IsOpenTudura);
		obj_tudura.GetComponent<Image> ().sprite = CondUtil.GetImage (cond_IsOpenTudura, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));


		//開いている && 秘策アイテムがない && 秘策アイテムを一回も見つけていない
		if (cond_IsOpenTudura && itemManager.CheckItem ("item/hisyaku1") == false && cond_hasHisyaku == false) {
			obj_hisyaku.SetActive (true);
		} else if (cond_IsOpenTudura == false) {
			obj_hisyaku.SetActive (false);
		}
	}

	//秘策触ったら
	public void OnTapHisyaku()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_get");
		obj_hisyaku.SetActive (false);
		cond_hasHisyaku = true;
		itemManager.OnTappedItem ("item/hisyaku1");
		itemManager.getItemPopup ("m58_hisyaku1_pop");
	}

	//クサ１
	public void OnTapKusa1()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_snake");
		obj_hebi0.SetActive(true);
		// The snake slides to the target's local Y in 0.3 s, then waits 1 s, so game over comes
		// about 1.3 s after the tap.
		LeanTween.moveLocalY(obj_hebi0, target_hebi0.transform.localPosition.y, 0.3f).setOnComplete(()=>{
			CoroutineUtils.CallWaitForSeconds(1, ()=>{
				gameOverManager.doGameOver(28);
			});
		});
	}

	//パグ
	public void OnTapPagu()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_pug");
		CoroutineUtils.CallWaitForSeconds (1, () => {
			gameOverManager.doGameOver (25);
		});
	}

	//クサ２
	public void OnTapKusa2()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_snake");
		obj_hebi.SetActive(true);
		LeanTween.moveLocalX(obj_hebi, target_hebi.transform.localPosition.x, 0.5f).setOnComplete(()=>{
			CoroutineUtils.CallWaitForSeconds(1, ()=>{
				gameOverManager.doGameOver(28);
			});
		});
	}

	//ポチ
	public void OnTapPoti()
	{
		// Before cleaning, a tap leads to game over 1 s later. After cleaning, the first tap sets
		// cond_IsPotiTapped and shows the clear mark 2 s later. Any further tap does nothing.
		if (!cond_IsPotiCleaned) {
			gameOverMask.Show ();
			SoundControl.Instance.playSE("s_pon");
			CoroutineUtils.CallWaitForSeconds (1, () => {
				gameOverManager.doGameOver(45);
			});

		} else if (!cond_IsPotiTapped) {
			gameOverMask.Show ();
			cond_IsPotiTapped = true;
			SoundControl.Instance.playSE ("s_poti");
			CoroutineUtils.CallWaitForSeconds (2, () => {
				showClearMark ();
			});


		}

	}

	//犬
	public void OnTapInu()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_dog");
		obj_inu.GetComponent<Image> ().sprite = _imageData.GetObjectSprite("m70_inu3");
		CoroutineUtils.CallWaitForSeconds (1, () => {
			gameOverManager.doGameOver (26);
		});
	}

	public void OnTapClear()
	{
		SoundControl.Instance.playSE ("s_cl_mark");
		CoroutineUtils.CallWaitForSeconds (1.5f, () => {
			// Clear is reported 1.5 s after the tap, giving the sound time to play.
			clearManager.doClear (17, 17);
		});
	}
	#endregion

	//クリアマークを表示する
	void showClearMark()
	{
		// The mask is hidden here so that the clear mark can receive the tap that calls
		// OnTapClear.
		gameOverMask.Hide ();
		SoundControl.Instance.playSE ("s_cl_appearance");
		clearEffect.SetActive (true);
	}

	//柄杓を水瓶に使う処理
	void useHisyaku1()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_get");
		// The empty ladle is removed before the filled one is given, so the two ladle items are
		// never held together.
		itemManager.deleteItem ("item/hisyaku1");
		itemManager.OnTappedItem ("item/hisyaku2");
		itemManager.getItemPopup ("m59_hisyaku2_pop");
	}
	//水の入った柄杓をポチに使う処理
	void useHisyaku2()
	{
		// After cleaning, further uses of the filled ladle are ignored.
		if (!cond_IsPotiCleaned) {
			gameOverMask.Show();
			SoundControl.Instance.playSE ("s_put");
			obj_hisyaku2.SetActive (true);
			StartCoroutine(SoundControl.Instance.playDelayedSE("s_water-drop", 0.2f));
			// The ladle tilts 30 degrees over 0.5 s while the drip sound starts at 0.2 s. doPoti
			// begins only after the tilt, so the cleaning result appears about 2 s after the drop.
			LeanTween.rotateZ(obj_hisyaku2, 30, 0.5f).setOnComplete(()=>{
				StartCoroutine (doPoti ());
			});
		}

	}



	IEnumerator doPoti()
	{
		// The item is removed at once, before the wait. The flag and the mask release come after
		// 1.5 s, so input stays blocked until the new sprite is shown.
		itemManager.deleteItem ("item/hisyaku2");
		yield return new WaitForSeconds (1.5f);
		obj_hisyaku2.SetActive (false);
		SoundControl.Instance.playSE ("s_poti");
		obj_poti.GetComponent<Image> ().sprite = _imageData.GetCharaSprite("c62_poti2");
		cond_IsPotiCleaned = true;
		gameOverMask.Hide ();
	}

	#region ActionManager登録部分
	//アイテムを使った時の処理を登録
	public void ItemUseAction(string self,string target,string tag,string targetTag, GameObject targetObj)
	{

		// Dispatches on the dragged item's tag and the drop target's name. Any other pairing falls
		// through and does nothing.
		if (tag == "item/hisyaku1" && target == "obj_mizugame"){
			useHisyaku1 ();
		} else if (tag == "item/hisyaku2" && target == "obj_poti"){
			useHisyaku2 ();
		}

	}
	#endregion
}

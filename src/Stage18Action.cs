/*
 * Runs a stage whose clear path is to take the hoe and the ooban from the upper lid, dig a hole
 * with the hoe, and then put ooban, koban and hougyoku into the hole in that order. The hoe is
 * then used once more to reach the clear mark. The koban comes from attaching a daikon to the
 * statue. The hougyoku comes from attaching a daikon to the engawa, which brings obj_momotaro
 * across. Item drops reach ItemUseAction, which OnEnable registers with the ActionManager. There,
 * obj_ana's active state shows whether the hole is dug, and the three Set flags enforce the
 * insertion order. Opening the lower lid or touching the grass schedules game over. Each sequence
 * shows gameOverMask to block input while it plays.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class Stage18Action : MonoBehaviour
{

	#region
	[SerializeField] private GameObject obj_tuduraUp;				//フタ（上）
	[SerializeField] private GameObject obj_tuduraDown;				//フタ（下）
	[SerializeField] private GameObject obj_kemuri;					//フタ（下）から出てくる煙
	[SerializeField] private GameObject obj_ooban;					//大判
	[SerializeField] private GameObject obj_kuwa;					//クワ


	[SerializeField] private GameObject obj_ijiwaru;				//いじわる爺さん
	[SerializeField] private GameObject target_ijiwaru;				//いじわる爺さんのターゲット

	[SerializeField] private GameObject obj_kame;					//カメ像
	[SerializeField] private GameObject obj_daikonL;				//大根（左）
	[SerializeField] private GameObject obj_daikonR;				//大根（右）
	[SerializeField] private GameObject obj_daikon_set_kame;		//カメ像にくっつけた大根
	[SerializeField] private GameObject obj_koban;					//小判
	[SerializeField] private GameObject obj_daikon_set_engawa;		//縁側にくっつけた大根
	[SerializeField] private GameObject obj_momotaro;				//桃太郎
	[SerializeField] private GameObject obj_hougyoku;				//宝玉
	[SerializeField] private GameObject target_momotaro;			//桃太郎ターゲット

	[SerializeField] private GameObject obj_kuwa_set;				//クワを地面につけた瞬間
	[SerializeField] private GameObject obj_ana;					//アナ
	[SerializeField] private GameObject obj_kuwa_set2;				//クワで掘る
	[SerializeField] private GameObject target_kuwa2;				//クワ掘るターゲット

	[SerializeField] private GameObject clearEffect;				//クリアマーク


	[SerializeField] ImageData _imageData;

	/// <summary>
	/// Every flag starts false. The three Set flags are only ever set to true, so insertions cannot
	/// be undone.
	/// </summary>
	private bool cond_IsOpenTuduraUp;		//フタ（上）が開いているかどうかのフラグ
	private bool cond_IsOpenTuduraDown;		//フタ（下）が開いているかどうかのフラグ
	private bool cond_IsKameAppeared;		//カメ像が出ているかどうかのフラグ
	private bool cond_IsOobanSet;			//大判を花に入れたかどうかのフラグ
	private bool cond_IsKobanSet;			//小判を花に入れたかどうかのフラグ
	private bool cond_IsHougyokuSet;		//宝玉を花に入れたかどうかのフラグ

	/// <summary>
	/// Keeps the ooban from reappearing on a later lid opening once it has been taken, even after
	/// it is consumed by useOoban.
	/// </summary>
	private bool cond_hasOban;				//大判取得したかどうかのフラグ
	#endregion
	private MaskedWindow gameOverMask;
	[SerializeField] private ItemManager itemManager;
	ClearManager clearManager;
	GameOverManager gameOverManager;
	SnapScrollRect snapScroll;
	public void Awake()
	{
		// Creates a BgmManager host when none exists. The next line relies on BgmManager.Instance
		// being assigned by the added component.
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
			// This is the only way ItemUseAction receives drops, and it is registered again on
			// each enable.
			manager.GetComponent<ActionManager> ().AddAction (ItemUseAction);
		}
	}

	#region 触る系
	//フタ（上）を触ったら
	public void OnTapTuduraUp()
	{
		SoundControl.Instance.playSE ("s_open");
		CondUtil.ToggleStatus (ref cond_IsOpenTuduraUp);
		obj_tuduraUp.GetComponent<Image> ().sprite = CondUtil.GetImage (cond_IsOpenTuduraUp, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));


		//開いている && 大判がない && 大判を一回も見つけていない
		if (cond_IsOpenTuduraUp && itemManager.CheckItem ("item/ooban") == false && cond_hasOban == false) {
			obj_ooban.SetActive (true);
		} else if (cond_IsOpenTuduraUp == false) {
			obj_ooban.SetActive (false);
		}
	}

	//フタ（下）を触ったら
	public void OnTapTuduraDown()
	{
		// The mask is shown and never hidden here. Smoke appears, the growth sound starts after
		// 0.2 s, and game over follows 3.5 s after the tap.
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_open");
		CondUtil.ToggleStatus (ref cond_IsOpenTuduraDown);
		obj_tuduraDown.GetComponent<Image> ().sprite = CondUtil.GetImage (cond_IsOpenTuduraDown, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));
		obj_kemuri.SetActive (true);
		StartCoroutine (SoundControl.Instance.playDelayedSE ("s_growth", 0.2f));
		CoroutineUtils.CallWaitForSeconds (3.5f, () => {
			gameOverManager.doGameOver (29);
		});
	}

	//大判を手に入れる
	public void OnTapOoban()
	{
		//フタをちゃんとあけてから、取得したかどうかのチェックをする
		if (itemManager.CheckItem ("item/ooban") == false && cond_IsOpenTuduraUp) {
			gameOverMask.Show ();
			SoundControl.Instance.playSE ("s_get");
			obj_ooban.SetActive (false);
			cond_hasOban = true;
			itemManager.OnTappedItem ("item/ooban");
			itemManager.getItemPopup("m150_ooban_pop");
		}
	}

	//クワを手にいれる
	public void OnTapKuwa()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_get");
		obj_kuwa.SetActive (false);
		itemManager.OnTappedItem ("item/kuwa");
		itemManager.getItemPopup ("m149_kuwa_pop");
	}

	//クサ
	public void OnTapKusa()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_pon");
		obj_ijiwaru.SetActive(true);
		// A character rises to the target's local Y in 0.3 s, and game over follows 1 s later.
		LeanTween.moveLocalY(obj_ijiwaru, target_ijiwaru.transform.localPosition.y, 0.3f).setOnComplete(()=>{
			CoroutineUtils.CallWaitForSeconds(1, ()=>{
				gameOverManager.doGameOver(27);
			});
		});	
	}

	//大根（左）
	public void OnTapDaikonL()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_get");
		obj_daikonL.SetActive (false);
		// The two radishes give different tags, item/daikon and item/daikon2. ItemUseAction
		// matches both with Contains, because "item/daikon2" contains "item/daikon".
		itemManager.OnTappedItem ("item/daikon");
		itemManager.getItemPopup ("m145_daikon_pop");
	}

	//大根（右）
	public void OnTapDaikonR()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_get");
		obj_daikonR.SetActive (false);
		itemManager.OnTappedItem ("item/daikon2");
		itemManager.getItemPopup ("m145_daikon_pop");
	}

	//小判
	public void OnTapKoban()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_get");
		obj_koban.SetActive (false);
		// The statue was switched to the m148_kame2 sprite by changeKame, and this flag records
		// that. The next statue tap then swaps it to m147_kame1.
		cond_IsKameAppeared = true;
		itemManager.OnTappedItem ("item/koban");
		itemManager.getItemPopup ("m151_koban_pop");
	}

	//宝玉
	public void OnTapHougyoku()
	{
		// Guards against picking up the hougyoku a second time while it is still held.
		if (itemManager.CheckItem ("item/hougyoku") != true) {
			gameOverMask.Show ();
			SoundControl.Instance.playSE ("s_get");
			obj_hougyoku.SetActive (false);
			itemManager.OnTappedItem ("item/hougyoku");
			itemManager.getItemPopup ("m152_hougyoku_pop");
		}
	}

	//カメ像
	public void OnTapKame()
	{
		// The statue reacts only while the koban is held. Each tap flips the sprite and the flag
		// between the two statue images. The mask is shown and hidden within the same call.
		if (itemManager.CheckItem ("item/koban")) {

			gameOverMask.Show ();
			SoundControl.Instance.playSE ("s_kame");
			if (!cond_IsKameAppeared) {
				obj_kame.GetComponent<Image> ().sprite = _imageData.GetObjectSprite("m148_kame2");
				cond_IsKameAppeared = true;
			} else {
				obj_kame.GetComponent<Image> ().sprite = _imageData.GetObjectSprite("m147_kame1");
				cond_IsKameAppeared = false;
			}
			gameOverMask.Hide ();
		}


	}




	public void OnTapClear()
	{
		SoundControl.Instance.playSE ("s_cl_mark");
		CoroutineUtils.CallWaitForSeconds (1.5f, () => {
			// Clear is reported 1.5 s after the clear mark is tapped.
			clearManager.doClear (18, 18);
		});
	}
	#endregion

	//クリアマークを表示する
	void showClearMark()
	{
		// Called only from doKuwa2. Hiding the mask lets the clear mark receive its tap.
		gameOverMask.Hide ();
		SoundControl.Instance.playSE ("s_cl_appearance");
		clearEffect.SetActive (true);
	}


	//大根をカメ像にくっつける
	void useDaikonKame (string itemTag)
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_put");
		// Removes only the radish whose tag was dropped, so the other one stays available for the
		// second spot.
		itemManager.deleteItemOnce (itemTag);
		obj_daikon_set_kame.SetActive (true);
		StartCoroutine (changeKame ());
	}

	//カメ像を小判があらわれる形に変化させる
	IEnumerator changeKame()
	{
		// After 1 s the statue changes and the koban appears. Releasing the mask then makes the
		// koban tappable.
		yield return new WaitForSeconds (1);
		SoundControl.Instance.playSE ("s_kame");
		obj_kame.GetComponent<Image> ().sprite = _imageData.GetObjectSprite("m148_kame2");
		obj_koban.SetActive (true);
		gameOverMask.Hide ();
	}

	//大根を縁側にくっつける
	void useDaikonEngawa(string itemTag)
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_put");
		// Placing the radish brings obj_momotaro in as well. ItemUseAction blocks a second
		// placement here by checking whether obj_momotaro is active.
		itemManager.deleteItemOnce (itemTag);
		obj_daikon_set_engawa.SetActive (true);
		obj_momotaro.SetActive (true);
		StartCoroutine (SoundControl.Instance.playDelayedSE("s_musume", 0.2f));
		// The character walks to the target's local X over 1 s. On arrival the sound effect is
		// stopped and doMomotaro begins, so the hougyoku appears about 3 s after the drop.
		LeanTween.moveLocalX(obj_momotaro, target_momotaro.transform.localPosition.x, 1f).setOnComplete (()=>{
			SoundControl.Instance.StopSE();		
			StartCoroutine(doMomotaro());
		});
	}

	//桃太郎を去らせる
	IEnumerator doMomotaro()
	{
		yield return new WaitForSeconds (1);
		obj_daikon_set_engawa.SetActive (false);
		yield return new WaitForSeconds (1);
		SoundControl.Instance.playSE ("s_suzu");
		obj_hougyoku.SetActive (true);
		gameOverMask.Hide ();
	}

	//クワを地面につける
	void useKuwa()
	{
		gameOverMask.Show ();
		obj_kuwa_set.SetActive (true);
		// The hoe swings to -45 degrees and back, looping. The three dig sounds at 1, 2 and 3 s
		// are scheduled on their own timers and are not tied to the tween. The hole appears and
		// input is released only when the tween completes.
		LeanTween.rotateZ(obj_kuwa_set, -45, 0.5f).setLoopPingPong(3).setOnComplete(()=>{
			obj_ana.SetActive (true);
			obj_kuwa_set.SetActive (false);
			gameOverMask.Hide ();		
		});

		//SE
		CoroutineUtils.CallWaitForSeconds (1, () => {
			SoundControl.Instance.playSE ("s_horu_b");
		});
		CoroutineUtils.CallWaitForSeconds (2, () => {
			SoundControl.Instance.playSE ("s_horu_b");
		});
		CoroutineUtils.CallWaitForSeconds (3, () => {
			SoundControl.Instance.playSE ("s_horu_b");
		});
	}

	//アイテムとクワを使って、穴が出現するまでの処理
	void useKuwa2()
	{
		gameOverMask.Show ();
		obj_kuwa_set2.SetActive (true);
		// The hoe moves back and forth toward target_kuwa2's X. The dig sounds at 0.5, 1.5 and 2.5
		// s run on separate timers. doKuwa2 starts when the tween completes.
		LeanTween.moveLocalX(obj_kuwa_set2, target_kuwa2.transform.localPosition.x, 0.5f).setLoopPingPong(3).setOnComplete(()=>{
			StartCoroutine (doKuwa2 ());				
		});

		//SE
		CoroutineUtils.CallWaitForSeconds (0.5f, () => {
			SoundControl.Instance.playSE ("s_horu_b");
		});
		CoroutineUtils.CallWaitForSeconds (1.5f, () => {
			SoundControl.Instance.playSE ("s_horu_b");
		});
		CoroutineUtils.CallWaitForSeconds (2.5f, () => {
			SoundControl.Instance.playSE ("s_horu_b");
		});
	}

	//花に大判、小判、宝珠がささっている時の処理
	IEnumerator doKuwa2()
	{
		// After 1 s the hole and hoe are hidden and the hoe is removed from the inventory. After
		// one more second the clear mark is shown.
		yield return new WaitForSeconds (1);
		obj_ana.SetActive (false);
		obj_kuwa_set2.SetActive (false);
		itemManager.deleteItem ("item/kuwa");
		yield return new WaitForSeconds (1);
		showClearMark ();
		gameOverMask.Hide ();
	}

	//大判を花につっこむ処理
	void useOoban()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_ooban");
		itemManager.deleteItemOnce ("item/ooban");
		// Only the ooban changes the hole's sprite. The koban and hougyoku just set their flags.
		obj_ana.GetComponent<Image> ().sprite = _imageData.GetObjectSprite("m153-2_hatakeana2");
		cond_IsOobanSet = true;
		gameOverMask.Hide ();
	}

	//小判を花につっこむ処理
	void useKoban()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_ooban");
		itemManager.deleteItemOnce ("item/koban");
		cond_IsKobanSet = true;
		gameOverMask.Hide ();
	}

	//宝珠を花につっこむ処理
	void useHougyoku()
	{
		gameOverMask.Show ();
		SoundControl.Instance.playSE ("s_suzu");
		itemManager.deleteItemOnce ("item/hougyoku");
		cond_IsHougyokuSet = true;
		gameOverMask.Hide ();
	}

	#region ActionManager登録部分



	//アイテムを使った時の処理を登録
	public void ItemUseAction(string self,string target,string tag,string targetTag, GameObject targetObj)
	{
		//大根をカメ像にくっつける
		if (tag.Contains ("item/daikon") && target == "target_daikon_set") {
			if (!obj_daikon_set_kame.activeSelf) {
				useDaikonKame (tag);
			}
		} 
		//大根を縁側にくっつける
		else if (tag.Contains ("item/daikon") && target == "target_daikon_set_engawa") {
			if (!obj_momotaro.activeSelf) {
				useDaikonEngawa (tag);
			}
		} 
		//クワを地面につける
		else if (tag == "item/kuwa" && target == "target_ana") {
			// The first hoe drop digs the hole. Once the hole exists, another drop finishes the
			// stage, but only when all three Set flags are true. Otherwise it does nothing.
			if (!obj_ana.activeSelf) {
				useKuwa ();
			}
			//穴が掘れている時にクワが使われた場合
			else if(obj_ana.activeSelf && cond_IsOobanSet && cond_IsKobanSet && cond_IsHougyokuSet){
				useKuwa2 ();
			}
		} 
		//大判を花にいれる
		else if (tag == "item/ooban" && target == "target_ana" && obj_ana.activeSelf) {
			useOoban ();
		} 
		//小判を花にいれる
		else if (tag == "item/koban" && target == "target_ana" && obj_ana.activeSelf && cond_IsOobanSet) {
			useKoban ();
		} 
		//宝珠を花にいれる
		else if (tag == "item/hougyoku" && target == "target_ana" && obj_ana.activeSelf && cond_IsOobanSet && cond_IsKobanSet) {
			useHougyoku ();
		}
	}
	#endregion
}

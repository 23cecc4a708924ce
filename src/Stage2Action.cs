/*
 * Runs a stage's puzzle through tap handlers and item-drop handlers. These flip local bool flags,
 * swap sprites from _imageData, show or hide scene objects and update ItemManager. Awake creates
 * the BgmManager and StageManager objects if they are absent and caches components found by tag.
 * OnEnable starts the BGM and registers ItemUseAction with ActionManager, which then routes each
 * drop to a use method by item tag and target. cond_IroriOffFire gates the run: while it is false,
 * tapping obj_irori or dropping monpe1 or uwagi1 on obj_fire leads to a delayed doGameOver; once
 * useOke2 sets it, those items convert to their second forms. Placing both second forms on
 * item_drop_area1 runs doMomoBa, which reveals clearEffect.
 */
using UnityEngine;
using UnityEngine.UI;
using Firebase.Analytics;

public class Stage2Action : MonoBehaviour {
	[SerializeField]
	private GameObject obj_osiire;

	[SerializeField]
	private GameObject obj_tudura_up;

	[SerializeField]
	private GameObject obj_monpe1;

	[SerializeField]
	private GameObject obj_tudura_down;

	[SerializeField]
	private GameObject obj_uwagi1;

	[SerializeField]
	private GameObject obj_oke;

	[SerializeField]
	private GameObject obj_oke_water;

	[SerializeField]
	private GameObject obj_irori;

	[SerializeField]
	private GameObject obj_monpe2;

	[SerializeField]
	private GameObject obj_uwagi2;

	[SerializeField]
	private GameObject obj_momoba;

	[SerializeField]
	private GameObject target_momoba;

	[SerializeField]
	private GameObject target_momoba2;

	[SerializeField]
	private GameObject taparea_osiire_close;

	[SerializeField]
	private GameObject taparea_osiire_open;

	[SerializeField]
	private GameObject clearEffect;

	[SerializeField]
	private ImageData _imageData;

	/// <summary>
	/// Each open flag flips on every tap through CondUtil.ToggleStatus and is passed to
	/// CondUtil.GetImage with the open and closed sprite pair. All flags start false, so the
	/// containers begin closed.
	/// </summary>
	private bool cond_IsOpenOsiire;
	private bool cond_IsOpenTuduraUp;
	private bool cond_IsOpenTuduraDown;
	private bool cond_UsedMonpe;
	private bool cond_UsedUwagi;
	/// <summary>
	/// Only the delayed callback in useOke2 sets this to true. OnTapIrori, useOke2, useMonpe1 and
	/// useUwagi1 read it to choose between the fire outcome and item conversion.
	/// </summary>
	private bool cond_IroriOffFire;
	/// <summary>
	/// These record which second-form item has been placed. Whichever placement makes both of them
	/// true triggers doMomoBa.
	/// </summary>
	private bool cond_SetMonpe;
	private bool cond_SetUwagi;

	/// <summary>
	/// These are set on pickup. Reopening a container then stays empty even after the inventory
	/// entry has been deleted by conversion.
	/// </summary>
	private bool cond_hasUwagi;
	private bool cond_hasMonpe;

	private MaskedWindow gameOverMask;

	[SerializeField]
	private ItemManager itemManager;
	private ClearManager clearManager;
	private GameOverManager gameOverManager;

	private SnapScrollRect snapScroll;

	/// <summary>
	/// Right after AddComponent, BgmManager.Instance is dereferenced, so the new component must
	/// assign Instance when it is added. The lookups below need objects tagged Manager, MaskWindow
	/// and snapScroll. FindGameObjectWithTag returns null when no such object exists, and the
	/// chained GetComponent call would then throw.
	/// </summary>
	public void Awake() {
		if(BgmManager.Instance == null) {
			var globalBgmManagerGameObj = new GameObject("BgmManager");
			var globalBgmManager = globalBgmManagerGameObj.AddComponent<BgmManager>();
			BgmManager.Instance.DebugMode = false; // BGMでログを吐かないようにする
		}

		if(StageManager.Instance == null) {
			var stageManagerObj = new GameObject("StageManager");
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

	/// <summary>
	/// Runs on every enable. If no Manager-tagged object exists, drops are never routed to
	/// ItemUseAction.
	/// </summary>
	void OnEnable() {
		BgmManager.Instance.Play("BGM_momotarou", true);

		var am = GameObject.FindGameObjectWithTag("Manager");
		if(am != null){
			am.GetComponent<ActionManager>().AddAction(ItemUseAction);
		}
	}

	/// <summary>
	/// Both tudura objects follow the osiire state. The open and closed tap areas are swapped so
	/// that exactly one of them is active.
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

	public void OnTapTuduraUp() {
		SoundControl.Instance.playSE("s_open");
		CondUtil.ToggleStatus(ref cond_IsOpenTuduraUp);
		obj_tudura_up.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenTuduraUp, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));

		// obj_monpe1 appears only when the container is open, the item is not in the inventory and
		// it has not been picked up before. Closing the container always hides it.
		if (cond_IsOpenTuduraUp && !itemManager.CheckItem ("item/monpe1") && !cond_UsedMonpe && !cond_hasMonpe) {
			obj_monpe1.SetActive (true);
		} else {
			obj_monpe1.SetActive (false);
		}
	}

	public void OnTapTuduraDown() {
		SoundControl.Instance.playSE("s_open");
		CondUtil.ToggleStatus(ref cond_IsOpenTuduraDown);
		obj_tudura_down.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenTuduraDown, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));

		// The same rule as the upper container, applied to obj_uwagi1 and item/uwagi1.
		if (cond_IsOpenTuduraDown && !itemManager.CheckItem ("item/uwagi1") && !cond_UsedUwagi && !cond_hasUwagi) {
			obj_uwagi1.SetActive (true);
		} else {
			obj_uwagi1.SetActive (false);
		}
	}

	/// <summary>
	/// Adds item/monpe1 with its popup. cond_hasMonpe stops OnTapTuduraUp from showing the object
	/// again.
	/// </summary>
	public void OnTapMonpe1() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_get");
		obj_monpe1.SetActive (false);
		cond_hasMonpe = true;
		itemManager.OnTappedItem ("item/monpe1");
		itemManager.getItemPopup ("m21_monpe1_pop");
	}

	public void OnTapUwagi1() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_get");
		obj_uwagi1.SetActive (false);
		cond_hasUwagi = true;
		itemManager.OnTappedItem ("item/uwagi1");
		itemManager.getItemPopup ("m19_uwagi1_pop");
	}

	/// <summary>
	/// This pickup has no flag. obj_oke stays hidden because nothing in this class reactivates it.
	/// </summary>
	public void OnTapOke() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_get");
		obj_oke.SetActive (false);
		itemManager.OnTappedItem ("item/oke1");
		itemManager.getItemPopup ("m23_oke1_pop");
	}

	/// <summary>
	/// While the fire flag is false, a tap plays the fire sound and calls doGameOver(3) one second
	/// later. After useOke2 has finished, the tap does nothing.
	/// </summary>
	public void OnTapIrori() {
		// GameOver判定
		if (!cond_IroriOffFire) {
			gameOverMask.Show();
			SoundControl.Instance.playSE ("s_fire");
			CoroutineUtils.CallWaitForSeconds(1f, () => {
				gameOverManager.doGameOver(3);
			});
		}

	}

	/// <summary>
	/// Stage3Action and Stage4Action make the same call with (3, 3) and (4, 4).
	/// </summary>
	public void OnTapClear() {
		SoundControl.Instance.playSE ("s_cl_mark");
		CoroutineUtils.CallWaitForSeconds(1.5f, () => {
			clearManager.doClear(2, 2);
		});
	}

	private void showClearMark(){
		gameOverMask.Hide();
		clearEffect.SetActive (true);
	}

	/// <summary>
	/// Dropping item/oke1 on obj_mizugame turns it into item/oke2. The old entry is deleted before
	/// the new one is added.
	/// </summary>
	public void useOke1() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_get");
		itemManager.deleteItem ("item/oke1");
		itemManager.OnTappedItem ("item/oke2");
		itemManager.getItemPopup ("m24_oke2_pop");
	}

	/// <summary>
	/// Timeline: obj_oke_water rotates to -45 on Z over 0.5 s, the drip sound plays at 0.25 s, and
	/// at 1 s obj_irori's sprite changes, the water hides, the flag is set and the mask hides.
	/// item/oke2 is not deleted here, so later drops reach this guard and are ignored.
	/// </summary>
	public void useOke2() {
		if (!cond_IroriOffFire) {
			gameOverMask.Show();
			obj_oke_water.SetActive (true);
			LeanTween.rotateZ (obj_oke_water, -45, 0.5f);
			CoroutineUtils.CallWaitForSeconds (0.25f, () => {
				SoundControl.Instance.playSE ("s_water-drop");
			});
			CoroutineUtils.CallWaitForSeconds (1f, () => {
				obj_irori.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m26_irorifire1");
				obj_oke_water.SetActive (false);
				cond_IroriOffFire = true;
				gameOverMask.Hide();
			});
		}
	}

	/// <summary>
	/// With the fire flag set, item/monpe1 becomes item/monpe2. Otherwise the item is deleted and
	/// doGameOver(4) follows one second later. The mask is shown in both branches.
	/// </summary>
	public void useMonpe1() {
		gameOverMask.Show();
		if (cond_IroriOffFire) {
			SoundControl.Instance.playSE ("s_get");
			itemManager.deleteItem ("item/monpe1");
			itemManager.OnTappedItem ("item/monpe2");
			itemManager.getItemPopup ("m22_monpe2_pop");
		} else {
			SoundControl.Instance.playSE ("s_fire");
			itemManager.deleteItem ("item/monpe1");

			CoroutineUtils.CallWaitForSeconds (1f, () => {
				gameOverManager.doGameOver (4);
			});
		}
	}

	/// <summary>
	/// Mirrors useMonpe1 for uwagi, including the same code 4 on the burning branch.
	/// </summary>
	public void useUwagi1() {
		gameOverMask.Show();
		if (cond_IroriOffFire) {
			SoundControl.Instance.playSE ("s_get");
			itemManager.deleteItem ("item/uwagi1");
			itemManager.OnTappedItem ("item/uwagi2");
			itemManager.getItemPopup ("m20_uwagi2_pop");
		} else {
			SoundControl.Instance.playSE ("s_fire");
			itemManager.deleteItem ("item/uwagi1");

			CoroutineUtils.CallWaitForSeconds (1f, () => {
				gameOverManager.doGameOver (4);
			});
		}
	}

	/// <summary>
	/// The mask is shown and hidden within this call. If this placement completes the pair (for
	/// example, uwagi placed first and then monpe), doMomoBa shows it again.
	/// </summary>
	public void useMonpe2() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_put");
		itemManager.deleteItem ("item/monpe2");
		obj_monpe2.SetActive (true);
		cond_SetMonpe = true;
		gameOverMask.Hide();

		if(cond_SetMonpe && cond_SetUwagi){
			doMomoBa();
		}
	}

	public void useUwagi2() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_put");
		itemManager.deleteItem ("item/uwagi2");
		obj_uwagi2.SetActive (true);
		cond_SetUwagi = true;
		gameOverMask.Hide();

		if(cond_SetMonpe && cond_SetUwagi){
			doMomoBa();
		}
	}

	/// <summary>
	/// obj_momoba moves to target_momoba over 1 s. The placed clothes then hide and the sprite
	/// becomes c02_momoba2. After a 1 s delay, obj_momoba slides over 1 s to target_momoba2's x,
	/// then the mask hides and clearEffect appears, about 3 s in total.
	/// </summary>
	private void doMomoBa() {
		gameOverMask.Show();
		obj_momoba.SetActive (true);
		SoundControl.Instance.playSE ("s_walk");

		LeanTween.move (obj_momoba, target_momoba.transform, 1f).setOnComplete(() => {
			obj_monpe2.SetActive (false);
			obj_uwagi2.SetActive (false);
			obj_momoba.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c02_momoba2");
			LeanTween.moveX (obj_momoba, target_momoba2.transform.position.x, 1f).setDelay (1f).setOnComplete (() => {
				gameOverMask.Hide();
				SoundControl.Instance.playSE("s_cl_appearance");
				clearEffect.SetActive(true);
			} );
		});
	}

	/// <summary>
	/// Compares the dropped item's tag and the target string in order, and only the first matching
	/// pair runs. Any other combination is ignored, and self, targetTag and targetObj are not read.
	/// </summary>
	public void ItemUseAction(string self, string target, string tag, string targetTag , GameObject targetObj){
		if (tag == "item/oke1" && target == "obj_mizugame") {
			useOke1 ();
		} else if (tag == "item/oke2" && target == "obj_fire") {
			useOke2 ();
		} else if (tag == "item/monpe1" && target == "obj_fire") {
			useMonpe1 ();
		} else if (tag == "item/uwagi1" && target == "obj_fire") {
			useUwagi1 ();
		} else if (tag == "item/monpe2" && target == "item_drop_area1") {
			useMonpe2 ();
		} else if (tag == "item/uwagi2" && target == "item_drop_area1") {
			useUwagi2 ();
		}
	}

}

/*
 * Runs one stage by tracking which of five ogres sleep, reacting to taps on ogres and items, and
 * turning item drops into sleep, crafting or game-over steps. Item drops arrive through
 * ItemUseAction, which ActionManager calls after OnEnable registers it. ItemUseAction matches the
 * item tag and target name and calls one use method, which flips a flag or swaps one inventory tag
 * for another. Taps and use methods read the same flags, so an ogre's state decides whether
 * touching it or the item it guards ends the game. An UpdateAsObservable subscription shows the
 * clear effect on the first frame checkSleep is true. Most steps show the shared mask first and
 * hide it when done, while the game-over paths leave it shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using UniRx.Triggers;

public class Stage7Action : MonoBehaviour {
	
	// stage behavior
	[SerializeField]
	GameObject obj_oni_boss;
	[SerializeField]
	GameObject obj_oni_monban;
	[SerializeField]
	GameObject obj_oni_konbou;
	[SerializeField]
	GameObject obj_oni_cock;
	[SerializeField]
	GameObject obj_oni_namake;
	[SerializeField]
	GameObject obj_oni_namake_sleep;
	[SerializeField]
	GameObject obj_oni_namake_tapped;
	[SerializeField]
	GameObject obj_kinoko11;
	[SerializeField]
	GameObject obj_kinoko12;
	[SerializeField]
	GameObject obj_kinoko13;
	[SerializeField]
	GameObject obj_kinoko2;
	[SerializeField]
	GameObject obj_hyoutan;
	[SerializeField]
	GameObject obj_bou;
	[SerializeField]
	GameObject obj_nabe;
	[SerializeField]
	GameObject clearEffect;
	
	[SerializeField]
	ImageData _imageData;
	
	/// <summary>
	/// Sleep flags for the five ogres; checkSleep needs all five. Each is only ever set to true, so
	/// once an ogre sleeps its tap handler and the checks on the items it guards stay off.
	/// </summary>
	bool cond_isMonbanSleep;
	bool cond_isBossSleep;
	bool cond_isNamakeSleep;
	bool cond_isKonbouSleep;
	bool cond_isCockSleep;

	/// <summary>
	/// Pot progress: boiling is set by the second stick, and cond_isNabeSleep is set when a
	/// first-kind mushroom goes into the boiling pot. Only cond_isNabeSleep gates the gourd, and
	/// neither flag is part of checkSleep.
	/// </summary>
	bool cond_isNabeBoiling;
	bool cond_isNabeSleep;

	/// <summary>
	/// Number of first-kind mushrooms picked up; setKinoko1Tag maps counts 1 to 3 onto the
	/// kinoko11, kinoko12 and kinoko13 tags.
	/// </summary>
	int countKinoko1;

	private MaskedWindow gameOverMask;

	// 編集用フィールド
	[SerializeField]
	private ItemManager itemManager;

	private ClearManager clearManager;
	private GameOverManager gameOverManager;
	private SnapScrollRect snapScroll;

	/// <summary>
	/// Creates the BGM and stage singletons when absent, then caches managers found by tag. Objects
	/// tagged Manager, MaskWindow and snapScroll must exist, because the GetComponent calls are
	/// made on the search results without a null check.
	/// </summary>
	public void Awake() {
		if (BgmManager.Instance == null) {
			var obj = new GameObject("BgmManager", typeof(BgmManager));
			BgmManager.Instance.DebugMode = false;
		}
		if (StageManager.Instance == null) {
			var obj = new GameObject("StageManager", typeof(StageManager));
		}

		var managerObj = GameObject.FindGameObjectWithTag(
		"Manager");
		if (clearManager == null) {
			clearManager = managerObj.GetComponent<ClearManager>();
		}
		if (gameOverManager == null) {
			gameOverManager = managerObj.GetComponent<GameOverManager>();
		}
		if (gameOverMask == null) {
			gameOverMask = GameObject.FindGameObjectWithTag(
					"MaskWindow").GetComponent<MaskedWindow>();
		}
		if (snapScroll == null) {
			snapScroll = GameObject.FindGameObjectWithTag(
					"snapScroll").GetComponent<SnapScrollRect>();
		}
	}

	void OnDisable() {
	}

	/// <summary>
	/// Registers ItemUseAction with the ActionManager, but only when a Manager-tagged object is
	/// found.
	/// </summary>
	void OnEnable () {
		BgmManager.Instance.Play("BGM_momotarou", true);
		
		var managerObj = 
			GameObject.FindGameObjectWithTag("Manager"); 
		if (managerObj != null) {
			var actionManager = managerObj.GetComponent<ActionManager>();
			actionManager.AddAction(ItemUseAction);
		}
		
		// First fires on the first Update where checkSleep is true and then completes, so
		// showClearMark runs once per subscription.
		this.UpdateAsObservable()
			.First(_ => checkSleep())
			.Subscribe(_ => {
				showClearMark();
			});
	}
	
	/// <summary>
	/// Only an awake boss reacts: it gets the angry sprite, and game over code 11 follows one
	/// second later. Tapping a sleeping boss does nothing.
	/// </summary>
	public void OnTapOniBoss() {
		if (cond_isBossSleep == false) {
			gameOverMask.Show();

			SoundControl.Instance.playSE("s_oni", false);
			obj_oni_boss.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c16_oniboss3");
			// サイズ調整
			obj_oni_boss.GetComponent<Image>().SetNativeSize();

			CoroutineUtils.CallWaitForSeconds(1.0f, () => {
					// game over
					gameOverManager.doGameOver(11);
			});
		}
	}

	public void OnTapOniMonban() {
		if (cond_isMonbanSleep == false) {
			gameOverMask.Show();

			SoundControl.Instance.playSE("s_oni", false);
			obj_oni_monban.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c19_onimonban3");
			// サイズ調整
			obj_oni_monban.GetComponent<Image>().SetNativeSize();

			CoroutineUtils.CallWaitForSeconds(1.0f, () => {
					// game over
					gameOverManager.doGameOver(38);
			});
		}
	}

	public void OnTapOniKonbou() {
		if (cond_isKonbouSleep == false) {
			gameOverMask.Show();

			SoundControl.Instance.playSE("s_oni", false);
			obj_oni_konbou.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c22_onikonbou3");
			// サイズ調整
			obj_oni_konbou.GetComponent<Image>().SetNativeSize();

			CoroutineUtils.CallWaitForSeconds(1.0f, () => {
					// game over
					gameOverManager.doGameOver(39);
			});
		}
	}

	public void OnTapOniCock() {
		if (cond_isCockSleep == false) {
			gameOverMask.Show();

			SoundControl.Instance.playSE("s_oni", false);
			obj_oni_cock.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c25_onicock3");
			// サイズ調整
			obj_oni_cock.GetComponent<Image>().SetNativeSize();

			CoroutineUtils.CallWaitForSeconds(1.0f, () => {
					// game over
					gameOverManager.doGameOver(12);
			});
		}
	}
	
	/// <summary>
	/// Unlike the other ogres, tapping the awake lazy ogre is not fatal. The tapped object replaces
	/// it for two seconds, then changeNamakeOniImageDefault restores it and hides the mask.
	/// </summary>
	public void OnTapNamake() {
		if (cond_isNamakeSleep == false) {
			gameOverMask.Show();

			SoundControl.Instance.playSE("s_namake", false);
			obj_oni_namake.SetActive(false);
			obj_oni_namake_tapped.SetActive(true);

			CoroutineUtils.CallWaitForSeconds(2.0f, () => {
					// default
					changeNamakeOniImageDefault();
					
			});
		}
	}
	
	private void changeNamakeOniImageDefault () {
		obj_oni_namake.SetActive(true);
		obj_oni_namake_tapped.SetActive(false);
		gameOverMask.Hide();
	}
	
	/// <summary>
	/// The three pickups differ only in which object they hide. Each bumps the count, so the tag
	/// added follows pickup order, not which mushroom was tapped.
	/// </summary>
	public void OnTapKinoko11() {
		gameOverMask.Show();

		SoundControl.Instance.playSE("s_get", false);
		obj_kinoko11.SetActive(false);
		countKinoko1 += 1;
		setKinoko1Tag();
		itemManager.getItemPopup("m73_kinoko1_pop");
	}

	public void OnTapKinoko12() {
		gameOverMask.Show();

		SoundControl.Instance.playSE("s_get", false);
		obj_kinoko12.SetActive(false);
		countKinoko1 += 1;
		setKinoko1Tag();
		itemManager.getItemPopup("m73_kinoko1_pop");
	}

	public void OnTapKinoko13() {
		gameOverMask.Show();

		SoundControl.Instance.playSE("s_get", false);
		obj_kinoko13.SetActive(false);
		countKinoko1 += 1;
		setKinoko1Tag();
		itemManager.getItemPopup("m73_kinoko1_pop");
	}

	/// <summary>
	/// Example: tapping kinoko13 first gives count 1 and adds item/kinoko11. A count above 3 adds
	/// no tag.
	/// </summary>
	private void setKinoko1Tag() {
		if (countKinoko1 == 1) {
			itemManager.OnTappedItem("item/kinoko11");
		} else if (countKinoko1 == 2) {
			itemManager.OnTappedItem("item/kinoko12");
		} else if (countKinoko1 == 3) {
			itemManager.OnTappedItem("item/kinoko13");
		}
	}

	/// <summary>
	/// The second mushroom is guarded by the gatekeeper ogre. Taking it while he is awake shows his
	/// angry sprite and ends the game with code 38; otherwise it goes into the inventory.
	/// </summary>
	public void OnTapKinoko2() {

		gameOverMask.Show();

		if (cond_isMonbanSleep == false) {
			// live
			SoundControl.Instance.playSE("s_oni", false);
			obj_oni_monban.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c19_onimonban3");
			// サイズ調整
			obj_oni_monban.GetComponent<Image>().SetNativeSize();

			CoroutineUtils.CallWaitForSeconds(1.0f, () => {
					// game over
					gameOverManager.doGameOver(38);
			});
		} else {
			// sleep
			SoundControl.Instance.playSE("s_get", false);
			obj_kinoko2.SetActive(false);
			itemManager.OnTappedItem("item/kinoko2");
			itemManager.getItemPopup("m74_kinoko2_pop");
		}

	}
	
	/// <summary>
	/// The stick follows the same rule as the second mushroom, with the same gatekeeper and game
	/// over code 38.
	/// </summary>
	public void OnTapBou() {
		gameOverMask.Show();

		if (cond_isMonbanSleep == false) {
			// live
			SoundControl.Instance.playSE("s_oni", false);
			obj_oni_monban.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c19_onimonban3");
			// サイズ調整
			obj_oni_monban.GetComponent<Image>().SetNativeSize();

			CoroutineUtils.CallWaitForSeconds(1.0f, () => {
					// game over
					gameOverManager.doGameOver(38);
			});
		} else {
			// sleep
			SoundControl.Instance.playSE("s_get", false);
			obj_bou.SetActive(false);
			itemManager.OnTappedItem("item/kinobou1");
			itemManager.getItemPopup("m76_kinobou1_pop");
		}
	}
	
	/// <summary>
	/// Tapping the pot while the cook ogre is awake ends the game with code 12. Once the cook
	/// sleeps, the tap does nothing.
	/// </summary>
	public void OnTapNabe() {
		if (cond_isCockSleep == false) {
			gameOverMask.Show();

			SoundControl.Instance.playSE("s_oni", false);
			obj_oni_cock.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c25_onicock3");
			// サイズ調整
			obj_oni_cock.GetComponent<Image>().SetNativeSize();

			CoroutineUtils.CallWaitForSeconds(1.0f, () => {
					// game over
					gameOverManager.doGameOver(12);
			});
		}
	}
	
	/// <summary>
	/// The gourd is guarded by the lazy ogre. Taking it while he is awake ends the game with code
	/// 40, after his sprite changes on the tap.
	/// </summary>
	public void OnTapHyoutan() {
		gameOverMask.Show();

		if (cond_isNamakeSleep == false) {
			// live
			SoundControl.Instance.playSE("s_namake", false);
			obj_oni_namake.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c28_oninamake3");
			// サイズ調整
			obj_oni_namake.GetComponent<Image>().SetNativeSize();

			CoroutineUtils.CallWaitForSeconds(1.0f, () => {
					// game over
					gameOverManager.doGameOver(40);
			});
		} else {
			// sleep
			SoundControl.Instance.playSE("s_get", false);
			obj_hyoutan.SetActive(false);
			itemManager.OnTappedItem("item/hyoutan1");
			itemManager.getItemPopup("m81_hyoutan1_pop");
		}
	}
	
	/// <summary>
	/// Tapped on the clear effect; doClear(7, 7) runs 1.5 seconds after the sound.
	/// </summary>
	public void OnTapClear() {
		SoundControl.Instance.playSE("s_cl_mark", false);
		CoroutineUtils.CallWaitForSeconds(1.5f, () => {
			clearManager.doClear(7, 7);
		});
	}

	/// <summary>
	/// Hides the mask left shown by the last step, then enables the clear effect.
	/// </summary>
	private void showClearMark() {
		gameOverMask.Hide();
		SoundControl.Instance.playSE("s_cl_appearance", false);
		clearEffect.SetActive(true);
	}
	
	/// <summary>
	/// The four kinoko1 use methods share one shape. They act only on an awake ogre, and they
	/// delete the exact tag that was dropped, so any of kinoko11 to kinoko13 is consumed.
	/// </summary>
	public void useKinoko1ToBoss(string itemTag) {
		if (cond_isBossSleep == false) {
			gameOverMask.Show();

			SoundControl.Instance.playSE("s_monster_sleep", false);
			
			itemManager.deleteItem(itemTag);
			obj_oni_boss.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c15_oniboss2");
			// サイズ調整
			obj_oni_boss.GetComponent<Image>().SetNativeSize();
			cond_isBossSleep = true;
			gameOverMask.Hide();
		}
	}

	public void useKinoko1ToMonban(string itemTag) {
		if (cond_isMonbanSleep == false) {
			gameOverMask.Show();

			SoundControl.Instance.playSE("s_monster_sleep", false);
			
			itemManager.deleteItem(itemTag);
			obj_oni_monban.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c18_onimonban2");
			// サイズ調整
			obj_oni_monban.GetComponent<Image>().SetNativeSize();
			cond_isMonbanSleep = true;
			gameOverMask.Hide();
		}
	}

	public void useKinoko1ToKonbou(string itemTag) {
		if (cond_isKonbouSleep == false) {
			gameOverMask.Show();

			SoundControl.Instance.playSE("s_monster_sleep", false);
			
			itemManager.deleteItem(itemTag);
			obj_oni_konbou.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c21_onikonbou2");
			// サイズ調整
			obj_oni_konbou.GetComponent<Image>().SetNativeSize();
			cond_isKonbouSleep = true;
			gameOverMask.Hide();
		}
	}

	public void useKinoko1ToCock(string itemTag) {
		if (cond_isCockSleep == false) {
			gameOverMask.Show();

			SoundControl.Instance.playSE("s_monster_sleep", false);
			
			itemManager.deleteItem(itemTag);
			obj_oni_cock.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c24_onicock2");
			// サイズ調整
			obj_oni_cock.GetComponent<Image>().SetNativeSize();
			cond_isCockSleep = true;
			gameOverMask.Hide();
		}
	}

	/// <summary>
	/// Three outcomes. If the pot is not boiling and the cook is awake, the game ends with code 12.
	/// If the pot is not boiling and the cook sleeps, nothing happens and the mushroom is kept. If
	/// the pot is boiling, the mushroom is consumed and cond_isNabeSleep is set. The boiling branch
	/// need not check the cook, because boiling is only set while he sleeps and sleep flags are
	/// never cleared.
	/// </summary>
	public void useKinoko1ToNabe(string itemTag) {
		if (cond_isNabeBoiling == false) {
			// 調理されないゲームオーバー
			if (cond_isCockSleep == false) {
				gameOverMask.Show();
				SoundControl.Instance.playSE("s_oni", false);
				obj_oni_cock.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c25_onicock3");
				obj_oni_cock.GetComponent<Image>().SetNativeSize();

				CoroutineUtils.CallWaitForSeconds(1.0f, () => {
						// game over
						gameOverManager.doGameOver(12);
				});
			}

		} else {
			gameOverMask.Show();
			SoundControl.Instance.StopSE();
			SoundControl.Instance.playSE("s_kinoko", false);
			obj_nabe.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m79_dekainabe3");
			obj_nabe.GetComponent<Image>().SetNativeSize();
			itemManager.deleteItem(itemTag);
			cond_isNabeSleep = true;
			gameOverMask.Hide();
		}
	}

	/// <summary>
	/// Swaps the awake lazy-ogre object for the sleeping one rather than changing a sprite, so
	/// later taps on the lazy ogre find the flag set and do nothing.
	/// </summary>
	public void useKinoko2ToNamake() {
		if (cond_isNamakeSleep == false) {
			gameOverMask.Show();
			SoundControl.Instance.playSE("s_namake_pp", false);
			itemManager.deleteItem("item/kinoko2");
			obj_oni_namake.SetActive(false);
			obj_oni_namake_sleep.SetActive(true);
			cond_isNamakeSleep = true;
			gameOverMask.Hide();
		}
	}

	/// <summary>
	/// Reached when the first stick is dropped on obj_taimatu; it replaces kinobou1 with kinobou2
	/// in the inventory.
	/// </summary>
	public void useKinobou1() {
		gameOverMask.Show();

		SoundControl.Instance.playSE("s_get", false);
		
		itemManager.deleteItem("item/kinobou1");
		itemManager.OnTappedItem("item/kinobou2");
		itemManager.getItemPopup("m77_kinobou2_pop");
		gameOverMask.Hide();
	}

	/// <summary>
	/// The mask is shown before the branch, so the cook-awake path (game over code 12) leaves it
	/// shown. The other path consumes the stick and sets the pot boiling, which useKinoko1ToNabe
	/// needs.
	/// </summary>
	public void useKinobou2ToNabe() {
		gameOverMask.Show();
		// 調理されないゲームオーバー
		if (cond_isCockSleep == false) {
			SoundControl.Instance.playSE("s_oni", false);
			obj_oni_cock.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c25_onicock3");
			obj_oni_cock.GetComponent<Image>().SetNativeSize();

			CoroutineUtils.CallWaitForSeconds(1.0f, () => {
					// game over
					gameOverManager.doGameOver(12);
			});
		} else {
			SoundControl.Instance.playSE("s_nabe", false);
			itemManager.deleteItem("item/kinobou2");
			obj_nabe.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m78-2_dekainabe2");
			obj_nabe.GetComponent<Image>().SetNativeSize();

			cond_isNabeBoiling = true;
			gameOverMask.Hide();
		}
	}

	/// <summary>
	/// ItemUseAction only calls this once cond_isNabeSleep is set. It turns hyoutan1 into hyoutan2.
	/// </summary>
	public void useHyoutan1ToNabe() {
		gameOverMask.Show();

		SoundControl.Instance.playSE("s_get", false);
		
		itemManager.deleteItem("item/hyoutan1");
		itemManager.OnTappedItem("item/hyoutan2");
		itemManager.getItemPopup("m82_hyoutan2_pop");
		gameOverMask.Hide();
	}

	/// <summary>
	/// No item is deleted here, so hyoutan2 stays in the inventory and can also be dropped on the
	/// club ogre. ItemUseAction skips this call when the boss already sleeps.
	/// </summary>
	public void useHyoutan2ToBoss() {
		gameOverMask.Show();

		SoundControl.Instance.playSE("s_monster_sleep", false);

		// 画像変更
		obj_oni_boss.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c15_oniboss2");
		obj_oni_boss.GetComponent<Image>().SetNativeSize();
		cond_isBossSleep = true;
		gameOverMask.Hide();
	}

	public void useHyoutan2ToKonbou() {
		gameOverMask.Show();

		SoundControl.Instance.playSE("s_monster_sleep", false);
		
		// 画像変更
		obj_oni_konbou.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c21_onikonbou2");
		obj_oni_konbou.GetComponent<Image>().SetNativeSize();
		cond_isKonbouSleep = true;
		gameOverMask.Hide();
	}

	/// <summary>
	/// Polled every frame by the OnEnable subscription. Both pot flags are left out, so the pot
	/// only matters as the way to get the gourd.
	/// </summary>
	private bool checkSleep() {
		if (cond_isBossSleep
		&& cond_isCockSleep
		&& cond_isKonbouSleep
		&& cond_isMonbanSleep 
		&& cond_isNamakeSleep)
			return true;
		
		return false;
	}

	/// <summary>
	/// Only the tag and target parameters are read. For the first kind of mushroom, Contains
	/// matches kinoko11, kinoko12 and kinoko13, and the target picks the use method. The other tags
	/// need an exact tag and target pair, and some also need a flag. Example: hyoutan1 dropped on
	/// obj_dekainabe before cond_isNabeSleep matches no branch, so nothing happens. Any unmatched
	/// pair is ignored.
	/// </summary>
	public void ItemUseAction(string self, string target, 
	                          string tag, string targetTag,
	                          GameObject targetObj) {
		
		if (tag.Contains("item/kinoko1")) {
			if (target == "obj_oni_boss") {
				useKinoko1ToBoss(tag);
			} else if (target == "obj_oni_monban") {
				useKinoko1ToMonban(tag);
			} else if (target == "obj_oni_cock") {
				useKinoko1ToCock(tag);
			} else if (target == "obj_oni_konbou") {
				useKinoko1ToKonbou(tag);
			} else if (target == "obj_dekainabe") {
				useKinoko1ToNabe(tag);
			}
		} else if (tag == "item/kinoko2" 
			&& target == "obj_oni_namake") {
			useKinoko2ToNamake();
		} else if (tag == "item/kinobou1" 
			&& target == "obj_taimatu") {
			useKinobou1();
		} else if (tag == "item/kinobou2" 
			&& target == "obj_dekainabe") {
			useKinobou2ToNabe();
		} else if (tag == "item/hyoutan1" 
			&& target == "obj_dekainabe"
			&& cond_isNabeSleep) {
			useHyoutan1ToNabe();
		} else if (tag == "item/hyoutan2" 
			&& target == "obj_oni_boss"
			&& !cond_isBossSleep) {
			useHyoutan2ToBoss();
		} else if (tag == "item/hyoutan2" 
			&& target == "obj_oni_konbou"
			&& !cond_isKonbouSleep) {
			useHyoutan2ToKonbou();
		}
		
	}

}

/*
 * Runs a stage in which the first opening of obj_suimon activates obj_momo_small and, 7.2 seconds
 * later, calls CheckSuimonAndIwa. That method swaps in obj_momo_big and moves it to one of three
 * targets chosen by two flags. If obj_iwa has not been broken with item/kanaduti, it goes to
 * target_momo_rock and doGameOver(5). If the rock is broken and the suimon is open at that moment,
 * it goes to target_momo_overflow and doGameOver(6). Otherwise it reaches target_momo_momoba and
 * the clear mark appears. The river loop started by OnTapSuimon is stopped in each branch before
 * its result sound.
 */
using UnityEngine;
using UnityEngine.UI;
using Firebase.Analytics;

public class Stage3Action : MonoBehaviour {
	[SerializeField]
	private GameObject obj_momo_small;

	[SerializeField]
	private GameObject obj_kanaduti;

	[SerializeField]
	private GameObject obj_iwa;

	[SerializeField]
	private GameObject target_momo_rock;

	[SerializeField]
	private GameObject target_momo_overflow;

	[SerializeField]
	private GameObject target_momo_momoba;

	[SerializeField]
	private GameObject obj_suimon;

	[SerializeField]
	private GameObject obj_momo_big;

	[SerializeField]
	private GameObject target_momoba;

	[SerializeField]
	private GameObject obj_momoba;

	[SerializeField]
	private GameObject clearEffect;

	[SerializeField]
	private ImageData _imageData;

	/// <summary>
	/// cond_IsSmallMomoFlowed limits the timed sequence to the first opening. cond_IsOpenSuimon is
	/// read again when the timer fires, so later toggles still change the outcome.
	/// </summary>
	private bool cond_IsOpenSuimon;
	private bool cond_IsRockBroken;
	private bool cond_IsSmallMomoFlowed;

	private MaskedWindow gameOverMask;

	[SerializeField]
	private ItemManager itemManager;
	private ClearManager clearManager;
	private GameOverManager gameOverManager;

	private SnapScrollRect snapScroll;

	/// <summary>
	/// Same setup as the other stage classes. The tagged Manager, MaskWindow and snapScroll objects
	/// must exist, or the chained GetComponent calls throw.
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
	/// Hides obj_kanaduti and adds item/kanaduti with its popup.
	/// </summary>
	public void OnTapKanaduti() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_get");
		obj_kanaduti.SetActive (false);
		itemManager.OnTappedItem ("item/kanaduti");
		itemManager.getItemPopup ("m31_kanaduti_pop");
	}

	/// <summary>
	/// The suimon sound plays only when SoundControl.isPlaying returns false, so taps during the
	/// river loop stay silent.
	/// </summary>
	public void OnTapSuimon() {
		gameOverMask.Show();
		if(!SoundControl.Instance.isPlaying()) {
			SoundControl.Instance.playSE("s_suimon");
		}

		CondUtil.ToggleStatus(ref cond_IsOpenSuimon);
		obj_suimon.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenSuimon, _imageData.GetObjectSprite("m29-2_suimon2"), _imageData.GetObjectSprite("m29-1_suimon1"));

		// Example: opening at t=0 starts the looping river sound at 0.1 s and the check at 7.2 s.
		// If the player closes the suimon at t=3, the check takes the closed branch.
		if (cond_IsOpenSuimon && !cond_IsSmallMomoFlowed) {
			obj_momo_small.SetActive (true);
			cond_IsSmallMomoFlowed = true;
			CoroutineUtils.CallWaitForSeconds (0.1f, () => {
				SoundControl.Instance.playSE ("s_river", true);
			});
			CoroutineUtils.CallWaitForSeconds (7.2f, () => {
				CheckSuimonAndIwa();
			});
		}
		gameOverMask.Hide();
	}

	private void StopSE() {
		SoundControl.Instance.StopSE ();
		SoundControl.Instance.playSE ("s_suimon");
	}

	/// <summary>
	/// The rock flag is tested first, so an unbroken rock leads to game over whatever the suimon
	/// state is.
	/// </summary>
	private void CheckSuimonAndIwa(){
		gameOverMask.Show();
		obj_momo_small.SetActive (false);
		obj_momo_big.SetActive (true);

		if (!cond_IsRockBroken) {
			// 【Stage 3 】
			// 岩が破壊されてない場合
			LeanTween.move (obj_momo_big, target_momo_rock.transform, 0.5f).setOnComplete( () => {
				// Stops the looping river sound so that only the result sound plays.
				SoundControl.Instance.StopSE();
				SoundControl.Instance.playSE ("s_rock");
				CoroutineUtils.CallWaitForSeconds (1f, () => {
					gameOverManager.doGameOver(5);
				});
				} );
		} else {
			if (cond_IsOpenSuimon) {
				// 【Stage 3　強制的に溢れる】
				// 岩が破壊されて、水門が開いている時
				LeanTween.move (obj_momo_big, target_momo_overflow.transform, 0.2f).setOnComplete(() => {
					obj_momo_big.SetActive(false);
					obj_momoba.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c04_momoba4");
					SoundControl.Instance.StopSE ();
					SoundControl.Instance.playSE ("s_dash");
					CoroutineUtils.CallWaitForSeconds (1f, () => {
						gameOverManager.doGameOver(6);
					});
				});
			} else {
				// 【Stage 3 まに合う】
				// 岩が破壊されて水門を開けていない時
				LeanTween.move (obj_momo_big, target_momo_momoba.transform, 1f).setOnComplete (() => {
					obj_momo_big.SetActive (false);
					obj_momoba.GetComponent<Image>().sprite = _imageData.GetCharaSprite ("c05_momoba5");
					// SetNativeSize sizes the Image to the new sprite before obj_momoba is placed
					// at target_momoba's local position.
					obj_momoba.GetComponent<Image> ().SetNativeSize ();
					obj_momoba.transform.localPosition = target_momoba.transform.localPosition;
					SoundControl.Instance.StopSE ();
					SoundControl.Instance.playSE ("s_momo_get");
					CoroutineUtils.CallWaitForSeconds (1f, () => {
						showClearMark ();
					});
				});
			}
		}
	}

	/// <summary>
	/// StopSE runs first so that no looping sound carries into the clear.
	/// </summary>
	public void OnTapClear() {
		SoundControl.Instance.StopSE();
		SoundControl.Instance.playSE ("s_cl_mark");
		CoroutineUtils.CallWaitForSeconds(1.5f, () => {
			clearManager.doClear(3, 3);
		});
	}

	private void showClearMark(){
		gameOverMask.Hide();
		SoundControl.Instance.playSE("s_cl_appearance");
		clearEffect.SetActive(true);
	}

	/// <summary>
	/// Breaking obj_iwa changes the outcome only if it happens before the 7.2 s timer fires.
	/// </summary>
	public void useKanaduti() {
		gameOverMask.Show();
		SoundControl.Instance.playSE ("s_hammer");
		itemManager.deleteItem ("item/kanaduti");
		obj_iwa.SetActive (false);
		cond_IsRockBroken = true;
		gameOverMask.Hide();
	}

	/// <summary>
	/// Only item/kanaduti dropped on obj_iwa changes state here.
	/// </summary>
	public void ItemUseAction(string self, string target, string tag, string targetTag , GameObject targetObj){
		if (tag == "item/kanaduti" && target == "obj_iwa") {
			useKanaduti ();
		} else if (tag == "item/oke2" && target == "obj_fire") {
			

		}
	}

}

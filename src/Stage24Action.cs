/*
 * Runs one puzzle stage: UI tap handlers and dropped-item callbacks move shared flags and counters
 * forward, and timed sequences from CoroutineUtils, LeanTween and coroutines play the results.
 * Awake finds the managers and the mask, and OnEnable registers ItemUseAction so that item drops
 * reach the private use methods. Progress is gated by state: the button pattern reveals obj_nawa,
 * using it sets cond_UseNawa, the item from obj_ijiwaru sets cond_useIjiwaru, and the key from the
 * second grass tap with both flags fades in obj_poti. Placing that item runs a chain that ends at
 * the clear effect. Each interaction shows gameOverMask first, and paths that end in game over or
 * clear leave it shown.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Stage24Action : MonoBehaviour {

    /// <summary>
    /// Scene references assigned in the Inspector; none are checked for null, so each must be set
    /// before the handlers that use it run.
    /// </summary>
    [SerializeField]
    private GameObject obj_ijiwaru = null;
    [SerializeField]
    private GameObject obj_rou = null;
    [SerializeField]
    private GameObject obj_iji1 = null;
    [SerializeField]
    private GameObject obj_iji2 = null;
    [SerializeField]
    private GameObject obj_iji3 = null;
    [SerializeField]
    private GameObject obj_iji4 = null;
    [SerializeField]
    private GameObject obj_nawa = null;
    [SerializeField]
    private GameObject target_nawa = null;
    [SerializeField]
    private GameObject obj_ijiwaru_prison = null;
    [SerializeField]
    private GameObject obj_kusa1 = null;
    [SerializeField]
    private GameObject obj_kusa2 = null;
    [SerializeField]
    private GameObject obj_hebi1 = null;
    [SerializeField]
    private GameObject obj_hebi2 = null;
    [SerializeField]
    private GameObject target_hebi1 = null;
    [SerializeField]
    private GameObject target_hebi2 = null;
    [SerializeField]
    private GameObject obj_kagi = null;
    [SerializeField]
    private GameObject obj_ijiwaru2 = null;
    [SerializeField]
    private GameObject obj_kemuri = null;
    [SerializeField]
    private GameObject obj_poti = null;
    [SerializeField]
    private GameObject obj_poti_set = null;
    [SerializeField]
    private GameObject obj_hikari = null;
    [SerializeField]
    private GameObject target_poti = null;
    [SerializeField]
    private GameObject clearEffect = null;

    /// <summary>
    /// Supplies sprites by name through GetCharaSprite and GetObjectSprite when images are swapped.
    /// </summary>
    [SerializeField]
    private ImageData _imageData = null;

    /// <summary>
    /// Set on the first button tap and never cleared, so the pattern check runs only once per
    /// instance, whether the answer was right or wrong.
    /// </summary>
    private bool cond_buttonPushed = false;
    /// <summary>
    /// Tap counts for the four obj_iji images; only each value modulo 4 is read, both for the
    /// sprite and for the button pattern.
    /// </summary>
    private int countIji1 = 0;
    private int countIji2 = 0;
    private int countIji3 = 0;
    private int countIji4 = 0;
    /// <summary>
    /// Cleared only when the instance is created; useNawa, useIjiwaru and OnTapKagi set them, and
    /// OnTapIjiwaru1, useKagi and OnTapKusa2 read them.
    /// </summary>
    private bool cond_UseNawa = false;
    private bool cond_useIjiwaru = false;
    private bool cond_hasKey = false;
    /// <summary>
    /// Found by the "MaskWindow" tag in Awake; Show runs at the start of each handler, and Hide
    /// runs only on paths that let play continue.
    /// </summary>
    private MaskedWindow gameOverMask;
    [SerializeField]
    private ItemManager itemManager = null;
    private ClearManager clearManager = null;
    private GameOverManager gameOverManager = null;
    private SnapScrollRect snapScroll = null;

    /// <summary>
    /// Creates BgmManager and StageManager objects if none exist, then caches components from
    /// tagged objects; each lookup needs an object with that tag in the scene, because a null
    /// result from FindGameObjectWithTag would throw at GetComponent.
    /// </summary>
    public void Awake () {
        if (BgmManager.Instance == null) {
            GameObject obj = new GameObject ("BgmManager");
            obj.AddComponent<BgmManager> ();
            // Depends on BgmManager.Instance being non-null right after AddComponent.
            BgmManager.Instance.DebugMode = false;
        }
        if (StageManager.Instance == null) {
            GameObject stageManagerObj = new GameObject ("StageManager");
            stageManagerObj.AddComponent<StageManager> ();
        }
        GameObject manager = GameObject.FindGameObjectWithTag ("Manager");
        if (clearManager == null) {
            clearManager = manager.GetComponent<ClearManager> ();
        }
        if (gameOverManager == null) {
            gameOverManager = manager.GetComponent<GameOverManager> ();
        }
        if (gameOverMask == null) {
            gameOverMask = GameObject.FindGameObjectWithTag ("MaskWindow").GetComponent<MaskedWindow> ();
        }
        if (snapScroll == null) {
            snapScroll = GameObject.FindGameObjectWithTag ("snapScroll").GetComponent<SnapScrollRect> ();
        }
    }

    private void OnDisable () {

    }

    /// <summary>
    /// Starts the stage music and registers ItemUseAction each time the component is enabled, but
    /// only if an object tagged "Manager" exists.
    /// </summary>
    private void OnEnable () {
        BgmManager.Instance.Play ("BGM_hanasaka", true);
        GameObject manager = GameObject.FindGameObjectWithTag ("Manager");
        if (manager != null) {
            manager.GetComponent<ActionManager> ().AddAction (ItemUseAction);
        }
    }

    public void OnTapKine () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_get", false);
        itemManager.OnTappedItem ("item/kine");
        itemManager.getItemPopup ("m173_kine_pop");
    }

    /// <summary>
    /// Before cond_UseNawa is set, this path always ends in game over 34 after one second;
    /// afterwards it hides obj_ijiwaru and grants item/ijiwarunawa.
    /// </summary>
    public void OnTapIjiwaru1 () {
        if (!cond_UseNawa) {
            gameOverMask.Show ();
            SoundControl.Instance.playSE ("s_pon", false);
            CoroutineUtils.CallWaitForSeconds (1f, delegate {
                gameOverManager.doGameOver (34);
            });
        } else {
            gameOverMask.Show ();
            SoundControl.Instance.playSE ("s_pon", false);
            obj_ijiwaru.SetActive (false);
            itemManager.OnTappedItem ("item/ijiwarunawa");
            itemManager.getItemPopup ("c60_ijiwaruji2_pop");
        }
    }

    /// <summary>
    /// Always ends in game over. Timeline from the tap: at 1s the sound plays and obj_kemuri
    /// appears, at 2s the sprite changes, at 3s obj_kemuri hides, and at 4s game over 13 fires.
    /// Each call sets its own timer measured from now.
    /// </summary>
    public void OnTapIjiwaru2 () {
        gameOverMask.Show ();
        CoroutineUtils.CallWaitForSeconds (1f, delegate {
            SoundControl.Instance.playSE ("s_growth", false);
        });
        CoroutineUtils.CallWaitForSeconds (1f, delegate {
            obj_kemuri.SetActive (true);
        });
        CoroutineUtils.CallWaitForSeconds (2f, delegate {
            obj_ijiwaru2.GetComponent<Image> ().sprite = _imageData.GetObjectSprite ("m94_tanuki");
        });
        CoroutineUtils.CallWaitForSeconds (3f, delegate {
            obj_kemuri.SetActive (false);
        });
        CoroutineUtils.CallWaitForSeconds (4f, delegate {
            gameOverManager.doGameOver (13);
        });
    }

    /// <summary>
    /// Also hides obj_hebi2 and sets cond_hasKey, so later taps on the second grass do nothing.
    /// </summary>
    public void OnTapKagi () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_get", false);
        obj_kagi.SetActive (false);
        itemManager.OnTappedItem ("item/kagi");
        itemManager.getItemPopup ("m184_kagi1_pop");
        obj_hebi2.SetActive (false);
        cond_hasKey = true;
    }

    /// <summary>
    /// OnTapClear stops the music at once, so the stop scheduled here one second later finds it
    /// already stopped.
    /// </summary>
    public void OnTapTama () {
        SoundControl.Instance.playSE ("s_suzu", false);
        CoroutineUtils.CallWaitForSeconds (1f, delegate {
            BgmManager.Instance.StopImmediately ();
        });
        OnTapClear ();
    }

    /// <summary>
    /// Always a trap: the snake slides to target_hebi1's local y in 0.5s, then game over 28 follows
    /// one second later.
    /// </summary>
    public void OnTapKusa1 () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_snake", false);
        obj_hebi1.SetActive (true);
        LeanTween.moveLocalY (obj_hebi1, target_hebi1.transform.localPosition.y, 0.5f).setOnComplete (() => {
            CoroutineUtils.CallWaitForSeconds (1f, delegate {
                gameOverManager.doGameOver (28);
            });
        });
    }

    /// <summary>
    /// Works only while the key has not been taken. The snake slides in, then obj_kagi appears and
    /// the mask hides so the key can be tapped.
    /// </summary>
    public void OnTapKusa2 () {
        if (!cond_hasKey) {
            gameOverMask.Show ();
            SoundControl.Instance.playSE ("s_snake", false);
            obj_hebi2.SetActive (true);
            LeanTween.moveLocalY (obj_hebi2, target_hebi2.transform.localPosition.y, 0.5f).setOnComplete (() => {
                obj_kagi.SetActive (true);
                gameOverMask.Hide ();
            });
        }
    }

    /// <summary>
    /// Each tap advances obj_iji1 one step through four sprites, keyed by count % 4. For example, a
    /// first tap gives key 1 and a fourth tap gives key 0 again.
    /// </summary>
    public void OnTapIji1 () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_pon", false);
        countIji1++;
        obj_iji1.GetComponent<Image> ().sprite = _imageData.GetCharaSprite (Const.IjiwaruImageDic[countIji1 % 4].ToString ());
        gameOverMask.Hide ();
    }

    /// <summary>
    /// Same cycle as OnTapIji1, for obj_iji2 and countIji2.
    /// </summary>
    public void OnTapIji2 () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_pon", false);
        countIji2++;
        obj_iji2.GetComponent<Image> ().sprite = _imageData.GetCharaSprite (Const.IjiwaruImageDic[countIji2 % 4].ToString ());
        gameOverMask.Hide ();
    }

    /// <summary>
    /// Same cycle, for obj_iji3 and countIji3.
    /// </summary>
    public void OnTapIji3 () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_pon", false);
        countIji3++;
        obj_iji3.GetComponent<Image> ().sprite = _imageData.GetCharaSprite (Const.IjiwaruImageDic[countIji3 % 4].ToString ());
        gameOverMask.Hide ();
    }

    /// <summary>
    /// Same cycle, for obj_iji4 and countIji4.
    /// </summary>
    public void OnTapIji4 () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_pon", false);
        countIji4++;
        obj_iji4.GetComponent<Image> ().sprite = _imageData.GetCharaSprite (Const.IjiwaruImageDic[countIji4 % 4].ToString ());
        gameOverMask.Hide ();
    }

    public void OnTapNawa () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_get", false);
        obj_nawa.SetActive (false);
        itemManager.OnTappedItem ("item/nawa");
        itemManager.getItemPopup ("m182_nawa_pop");
    }

    /// <summary>
    /// Checks the four counters modulo 4 against 2, 0, 1, 3. For example, tapping the images 2, 0,
    /// 1 and 3 times, or 6, 4, 5 and 7 times, passes.
    /// </summary>
    public void OnTapButton () {
        if (!cond_buttonPushed) {
            cond_buttonPushed = true;
            gameOverMask.Show ();
            // On success the sound plays at 0.1s, and at 1.1s obj_nawa appears and slides to
            // target_nawa's local y in 0.5s before the mask hides.
            if (countIji1 % 4 == 2 && countIji2 % 4 == 0 && countIji3 % 4 == 1 && countIji4 % 4 == 3) {
                CoroutineUtils.CallWaitForSeconds (0.1f, delegate {
                    SoundControl.Instance.playSE ("s_seikai", false);
                });
                CoroutineUtils.CallWaitForSeconds (1.1f, delegate {
                    obj_nawa.SetActive (true);
                });
                CoroutineUtils.CallWaitForSeconds (1.1f, delegate {
                    LeanTween.moveLocalY (obj_nawa, target_nawa.transform.localPosition.y, 0.5f).setOnComplete (() => {
                        gameOverMask.Hide ();
                    });
                });
            } else {
                // A wrong pattern plays the miss sound and triggers game over 34 at 1.1s.
                CoroutineUtils.CallWaitForSeconds (0.1f, delegate {
                    SoundControl.Instance.playSE ("s_hazure", false);
                });
                CoroutineUtils.CallWaitForSeconds (1.1f, delegate {
                    gameOverManager.doGameOver (34);
                });
            }
        }
    }

    public void OnTapPoti () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_poti", false);
        obj_poti.SetActive (false);
        itemManager.OnTappedItem ("item/poti");
        itemManager.getItemPopup ("c63_poti3_pop");
    }

    /// <summary>
    /// showClearMark already hides the mask, so the Hide after it has no further effect.
    /// </summary>
    public void OnTapHikari () {
        gameOverMask.Show ();
        showClearMark ();
        gameOverMask.Hide ();
    }

    /// <summary>
    /// Stops the music at once and calls doClear(24, 24) after 1.5s; the mask is not hidden here.
    /// </summary>
    public void OnTapClear () {
        BgmManager.Instance.StopImmediately ();
        SoundControl.Instance.playSE ("s_cl_mark2", false);
        CoroutineUtils.CallWaitForSeconds (1.5f, delegate {
            clearManager.doClear (24, 24);
        });
    }

    /// <summary>
    /// Reveals clearEffect with a sound; OnTapHikari and the end of doPotiSet2 both call it.
    /// </summary>
    private void showClearMark () {
        gameOverMask.Hide ();
        SoundControl.Instance.playSE ("s_cl_appearance", false);
        clearEffect.SetActive (true);
    }

    /// <summary>
    /// Consumes item/nawa, swaps obj_ijiwaru's sprite and sets cond_UseNawa, which turns
    /// OnTapIjiwaru1 from game over into an item pickup.
    /// </summary>
    private void useNawa () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_nawa", false);
        itemManager.deleteItem ("item/nawa");
        obj_ijiwaru.GetComponent<Image> ().sprite = _imageData.GetCharaSprite ("c60_ijiwaruji2");
        cond_UseNawa = true;
        gameOverMask.Hide ();
    }

    /// <summary>
    /// Consumes item/ijiwarunawa, shows obj_ijiwaru_prison and sets the flag that useKagi requires.
    /// </summary>
    private void useIjiwaru () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_pon", false);
        itemManager.deleteItem ("item/ijiwarunawa");
        obj_ijiwaru_prison.SetActive (true);
        cond_useIjiwaru = true;
        gameOverMask.Hide ();
    }

    /// <summary>
    /// Does nothing unless both flags are set, so the key stays in the inventory. When it does run,
    /// it consumes the key, swaps obj_rou's sprite and starts doPoti.
    /// </summary>
    private void useKagi () {
        if (cond_UseNawa && cond_useIjiwaru) {
            gameOverMask.Show ();
            SoundControl.Instance.playSE ("s_kagi", false);
            itemManager.deleteItem ("item/kagi");
            obj_rou.GetComponent<Image> ().sprite = _imageData.GetObjectSprite ("m181_rou2");
            obj_ijiwaru_prison.SetActive (true);
            cond_useIjiwaru = true;
            StartCoroutine (doPoti ());
        }
    }

    /// <summary>
    /// Waits 1s, then fades obj_poti's CanvasGroup alpha from 0 to 1 over 3s. On completion it
    /// makes obj_poti's Image receive raycasts, hides obj_ijiwaru2 and releases the mask.
    /// </summary>
    IEnumerator doPoti () {
        yield return new WaitForSeconds (1f);
        LeanTween.value (0, 1f, 3f).setOnUpdate ((float val) => {
            obj_poti.GetComponent<CanvasGroup> ().alpha = val;
        }).setOnComplete (() => {
            SoundControl.Instance.playSE ("s_poti", false);
            obj_poti.GetComponent<Image>().raycastTarget = true;
            obj_ijiwaru2.SetActive (false);
            gameOverMask.Hide ();
        });
    }

    /// <summary>
    /// Consumes item/poti, shows obj_poti_set and starts the closing chain; the mask stays shown
    /// until that chain ends.
    /// </summary>
    private void usePoti () {
        gameOverMask.Show ();
        SoundControl.Instance.playSE ("s_poti", false);
        itemManager.deleteItem ("item/poti");
        obj_poti_set.SetActive (true);
        StartCoroutine (doPotiSet ());
    }

    /// <summary>
    /// After 1s, fades obj_hikari in over 3s, then starts doPotiSet2.
    /// </summary>
    IEnumerator doPotiSet () {
        yield return new WaitForSeconds (1f);
        SoundControl.Instance.playSE ("s_kine_up", false);
        LeanTween.value (0, 1f, 3f).setOnUpdate ((float val) => {
            obj_hikari.GetComponent<CanvasGroup> ().alpha = val;
        }).setOnComplete (() => {
            StartCoroutine (doPotiSet2 ());
        });
    }

    /// <summary>
    /// Slides obj_poti_set to target_poti's local x in 1s. Two seconds later it hides and the bell
    /// sound plays; four seconds later the clear effect shows and the mask hides. From usePoti that
    /// is about 10s in all.
    /// </summary>
    IEnumerator doPotiSet2 () {
        yield return new WaitForSeconds (1f);
        SoundControl.Instance.playSE ("s_poti", false);
        LeanTween.moveLocalX (obj_poti_set, target_poti.transform.localPosition.x, 1f).setOnComplete (() => {
            CoroutineUtils.CallWaitForSeconds (2f, delegate {
                obj_poti_set.SetActive (false);
            });
            CoroutineUtils.CallWaitForSeconds (2f, delegate {
                SoundControl.Instance.playSE ("s_suzu", false);
            });
            CoroutineUtils.CallWaitForSeconds (4f, delegate {
                showClearMark ();
            });
            CoroutineUtils.CallWaitForSeconds (4f, delegate {
                gameOverMask.Hide ();
            });
        });
    }

    /// <summary>
    /// Registered with ActionManager in OnEnable. It matches the dropped item's tag with the
    /// target's name, and pairs that don't match do nothing. Only tag and target are read.
    /// </summary>
    public void ItemUseAction (string self, string target, string tag, string targetTag, GameObject targetObj) {
        if (tag == "item/nawa" && target == "obj_ijiwaru") {
            useNawa ();
        } else if (tag == "item/ijiwarunawa" && target == "obj_ori") {
            useIjiwaru ();
        } else if (tag == "item/kagi" && target == "obj_ori") {
            useKagi ();
        } else if (tag == "item/poti" && target == "setarea_poti") {
            usePoti ();
        }
    }
}

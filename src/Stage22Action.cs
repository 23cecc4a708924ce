/*
 * Runs one puzzle stage. Tap handlers wired from the scene add items through itemManager.
 * ItemUseAction, registered with the ActionManager in OnEnable, sends each item-on-target use to a
 * matching use method. The solution chain is: grass tap, stone pickup, then kine and hikaruisi on
 * setarea_kine, which starts the timed doIsi/doIsi2 sequence that fades in obj_poti and reveals
 * obj_zaru. After that, zaru1 turns into zaru2 on obj_hanasaka_set's neighbour obj_hai, hanasakaji
 * is picked up and placed, and zaru2 goes on obj_hanasaka_set, whose animation ends in the clear
 * mark. gameOverMask is shown while steps run, and two wrong actions end the game through
 * gameOverManager.
 */
using System.Collections;
using UnityEngine;

public class Stage22Action : MonoBehaviour
{
    [SerializeField] private GameObject obj_anim8;
    [SerializeField] private GameObject obj_hanasakaji;
    [SerializeField] private GameObject obj_hanasaka_set;
    [SerializeField] private GameObject obj_kine;
    [SerializeField] private GameObject obj_farmar;
    [SerializeField] private GameObject obj_isi;

    [SerializeField] private GameObject target_farmer;
    [SerializeField] private GameObject target_kine;

    [SerializeField] private GameObject obj_kine_set;
    [SerializeField] private GameObject obj_zaru;
    [SerializeField] private GameObject obj_poti;

    [SerializeField] private GameObject clearEffect;

    [SerializeField] private ImageData _imageData;

    /// <summary>
    /// Set once the stone has been picked up; it keeps OnTapKusa from sending the farmer out again.
    /// </summary>
    private bool cond_hasIsi;

    private MaskedWindow gameOverMask;

    [SerializeField] ItemManager itemManager;
    ClearManager clearManager;
    GameOverManager gameOverManager;
    SnapScrollRect snapScroll;

    /// <summary>
    /// Awake runs before OnEnable, so a BgmManager created here when none exists is in place for
    /// the Play call there. The lookups expect objects tagged Manager, MaskWindow and snapScroll in
    /// the scene, and each field is filled only while still null.
    /// </summary>
    public void Awake()
    {
        if (BgmManager.Instance == null)
        {
            GameObject go = new GameObject("BgmManager");
            go.AddComponent<BgmManager>();
            BgmManager.Instance.DebugMode = false;
        }

        if (StageManager.Instance == null)
        {
            GameObject go = new GameObject("StageManager");
            go.AddComponent<StageManager>();
        }

        GameObject manager = GameObject.FindGameObjectWithTag("Manager");
        if (clearManager == null)
        {
            clearManager = manager.GetComponent<ClearManager>();
        }

        if (gameOverManager == null)
        {
            gameOverManager = manager.GetComponent<GameOverManager>();
        }

        if (gameOverMask == null)
        {
            gameOverMask = GameObject.FindGameObjectWithTag("MaskWindow").GetComponent<MaskedWindow>();
        }

        if (snapScroll == null)
        {
            snapScroll = GameObject.FindGameObjectWithTag("snapScroll").GetComponent<SnapScrollRect>();
        }
    }

    private void OnDisable()
    {
    }
    private void OnEnable()
    {
        BgmManager.Instance.Play("BGM_hanasaka", true);

        GameObject manager = GameObject.FindGameObjectWithTag("Manager");

        if (manager != null)
        {
            // If no object is tagged Manager, registration is skipped and item uses are never
            // routed to this stage.
            manager.GetComponent<ActionManager>().AddAction(ItemUseAction);
        }
    }

    public void OnTapKine()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");

        obj_kine.SetActive(false);
        itemManager.OnTappedItem("item/kine");
        itemManager.getItemPopup("m173_kine_pop");
    }

    public void OnTapIjiwaru()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_pon");
        // The game over with code 46 runs one second after the sound starts.
        CoroutineUtils.CallWaitForSeconds(1, () =>
        {
            gameOverManager.doGameOver(46);
        });
    }

    public void OnTapKusa()
    {
        // Only the first tap before the stone is taken does anything. Once obj_farmar is active,
        // or after OnTapIshi sets cond_hasIsi, repeat taps are ignored. The farmer slides to
        // target_farmer's x over 0.3 s, and only then is the stone shown and the mask hidden.
        if (!obj_farmar.activeSelf && !cond_hasIsi)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_farmer");
            obj_farmar.SetActive(true);
            LeanTween.moveLocalX(obj_farmar, target_farmer.transform.localPosition.x, 0.3f).setOnComplete(() =>
            {
                obj_isi.SetActive(true);
                gameOverMask.Hide();
            });
        }
    }

    public void OnTapIshi()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");

        obj_isi.SetActive(false);
        obj_farmar.SetActive(false);
        // Recording the pickup stops OnTapKusa from reactivating the farmer that was just hidden.
        cond_hasIsi = true;
        itemManager.OnTappedItem("item/hikaruisi");
        itemManager.getItemPopup("m142_hikaru ishi_pop");
    }

    public void OnTapZaru()
    {
        // A tap is ignored while obj_poti's CanvasGroup alpha is exactly 0. doIsi2 raises that
        // alpha from 0 to 1 and enables obj_zaru when the fade completes.
        if (obj_poti.GetComponent<CanvasGroup>().alpha == 0) return;

        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");

        obj_zaru.SetActive(false);
        itemManager.OnTappedItem("item/zaru1");
        itemManager.getItemPopup("m171_zaru1_pop");
    }

    public void OnTapHanasakaJi()
    {
        // The hanasakaji can be picked up only while item/zaru2 is held, which first happens in
        // useZaru1.
        if (itemManager.CheckItem("item/zaru2"))
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_get");

            obj_hanasakaji.SetActive(false);
            itemManager.OnTappedItem("item/hanasakaji");
            itemManager.getItemPopup("c66_hanasakaji3_Pop");
        }
    }

    public void OnTapClear()
    {
        SoundControl.Instance.playSE("s_cl_mark");

        // Reports the clear with 22, 22 after 1.5 s.
        CoroutineUtils.CallWaitForSeconds(1.5f, () =>
        {
            clearManager.doClear(22, 22);
        });
    }

    private void showClearMark()
    {
        gameOverMask.Hide();
        SoundControl.Instance.playSE("s_cl_appearance");
        clearEffect.SetActive(true);
    }

    private void useKine()
    {
        // Placing the kine requires the stone item to be held already. Without it the use is
        // ignored and the kine stays in the inventory.
        if (itemManager.CheckItem("item/hikaruisi"))
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_put");

            itemManager.deleteItem("item/kine");
            obj_kine_set.SetActive(true);
            gameOverMask.Hide();
        }
    }

    private void useKinetoJi()
    {
        // Using the kine on obj_hanasakaji instead of the set area ends the game with code 32 one
        // second later.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_tono");
        CoroutineUtils.CallWaitForSeconds(1, () =>
        {
            gameOverManager.doGameOver(32);
        });
    }

    private void useHikaruishi()
    {
        // The stone works only after useKine has activated obj_kine_set. It is then hidden,
        // removed from the inventory, and doIsi starts the timed sequence.
        if (obj_kine_set.activeSelf)
        {
            gameOverMask.Show();

            obj_isi.SetActive(false);
            SoundControl.Instance.playSE("s_put");
            itemManager.deleteItem("item/hikaruisi");
            StartCoroutine(doIsi());
        }
    }

    /// <summary>
    /// Timeline from the stone's use: wait 1 s, then obj_kine_set rises to target_kine's y over 2
    /// s. doIsi2 then waits 1 s, hides the set, and fades obj_poti in over 3 s. obj_zaru therefore
    /// appears and the mask hides about 7 s after the stone is used.
    /// </summary>
    IEnumerator doIsi()
    {
        yield return new WaitForSeconds(1f);

        SoundControl.Instance.playSE("s_kine_up");
        LeanTween.moveLocalY(obj_kine_set, target_kine.transform.localPosition.y, 2.0f).setOnComplete(() =>
        {
            StartCoroutine(doIsi2());
        });
    }

    IEnumerator doIsi2()
    {
        yield return new WaitForSeconds(1f);
        obj_kine_set.SetActive(false);

        SoundControl.Instance.playSE("s_suzu");
        // LeanTween.value drives the CanvasGroup alpha from 0 to 1 over 3 s; OnTapZaru reads this
        // same alpha.
        LeanTween.value(0.0f, 1.0f, 3f).setOnUpdate((float val) =>
        {
            obj_poti.GetComponent<CanvasGroup>().alpha = val;
        }).setOnComplete(() =>
        {
            SoundControl.Instance.playSE("s_poti");
            obj_zaru.SetActive(true);
            gameOverMask.Hide();
        });
    }

    private void useZaru1()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");

        // Swaps zaru1 for zaru2 in the inventory. zaru2 is what OnTapHanasakaJi checks and what
        // useHai consumes.
        itemManager.deleteItem("item/zaru1");
        itemManager.OnTappedItem("item/zaru2");
        itemManager.getItemPopup("m172_zaru2_pop");
    }

    private void useHanasaka()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put");

        itemManager.deleteItem("item/hanasakaji");
        obj_hanasaka_set.SetActive(true);
        gameOverMask.Hide();
    }

    private void useHai()
    {
        gameOverMask.Show();

        obj_hanasaka_set.SetActive(false);
        itemManager.deleteItem("item/zaru2");
        // doFinish is subscribed to the animation's onFinished before the animation starts, so the
        // clear sequence follows its end. doAnimeSE runs alongside it.
        SpriteAnimation anim = obj_anim8.GetComponent<SpriteAnimation>();
        anim.onFinished += doFinish;
        obj_anim8.SetActive(true);

        StartCoroutine(anim.StartAnimation());
        StartCoroutine(doAnimeSE());
    }

    IEnumerator doAnimeSE()
    {
        // Sounds play 0.3 s and 2.6 s after the animation starts.
        yield return new WaitForSeconds(0.3f);

        SoundControl.Instance.playSE("s_fly_b");
        yield return new WaitForSeconds(2.3f);
        SoundControl.Instance.playSE("s_suzu");
    }

    private void doFinish()
    {
        // All three callbacks are scheduled for the same 1.0 s after the animation finishes: hide
        // obj_poti, show the clear mark, and hide the mask.
        CoroutineUtils.CallWaitForSeconds(1.0f, () =>
        {
            obj_poti.SetActive(false);
        });

        CoroutineUtils.CallWaitForSeconds(1.0f, () =>
        {
            showClearMark();
        });

        CoroutineUtils.CallWaitForSeconds(1.0f, () =>
        {
            gameOverMask.Hide();
        });
    }



    // 道具をタップしたときに呼ばれるコールバック
    public void ItemUseAction(string self, string target, string tag, string targetTag, GameObject targetObj)
    {
        // Matches on the used item's tag and the target's name; self, targetTag and targetObj are
        // not read. The item/kine tag leads to useKine on setarea_kine but to a game over on
        // obj_hanasakaji. Any other pairing does nothing.
        if (tag == "item/kine" && target == "setarea_kine")
        {
            useKine();
        }
        else if (tag == "item/hikaruisi" && target == "setarea_kine")
        {
            useHikaruishi();
        }
        else if (tag == "item/kine" && target == "obj_hanasakaji")
        {
            useKinetoJi();
        }
        else if (tag == "item/zaru1" && target == "obj_hai")
        {
            useZaru1();
        }
        else if (tag == "item/hanasakaji" && target == "setarea_hanasaka")
        {
            useHanasaka();
        }
        else if (tag == "item/zaru2" && target == "obj_hanasaka_set")
        {
            useHai();
        }

    }
}

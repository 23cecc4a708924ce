/*
 * Runs one stage's puzzle: tapping scene objects collects items, and ItemUseAction routes dropped
 * items to use methods that swap sprites and set condition flags. The flags fix an order: yakusou1
 * in obj_suribati_set before yakusou2, yakusou2 before suribou yields kusuri, and kusuri on
 * obj_turu before houtai. Only after houtai does tapping obj_turu play the obj_a04 animation,
 * which ends by revealing the clear mark; tapping that mark starts the clear. Tapping yakusou3
 * instead leads to a game over.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage10Action : MonoBehaviour {
    [SerializeField] GameObject obj_houtai;
    [SerializeField] GameObject obj_yakusou1;
    [SerializeField] GameObject obj_yakusou2;
    [SerializeField] GameObject obj_yakusou3;

    [SerializeField] GameObject obj_suribati;
    [SerializeField] GameObject obj_suribou;

    [SerializeField] GameObject obj_suribati_set;
    [SerializeField] GameObject obj_suribou_set;

    [SerializeField] GameObject obj_turu;
    [SerializeField] GameObject obj_turuji;
    [SerializeField] GameObject obj_a04;
    [SerializeField] GameObject clearEffect;

    [SerializeField]
    ImageData _imageData;

    /// <summary>
    /// Each flag gates the next use step, and none is reset anywhere in this class.
    /// </summary>
    bool cond_useYakusou1 = false;
    bool cond_useYakusou2 = false;
    bool cond_useKusuri = false;
    bool cond_useHoutai = false;

    MaskedWindow gameOverMask;

    [SerializeField]
    ItemManager itemManager;
    ClearManager clearManager;
    GameOverManager gameOverManager;
    SnapScrollRect snapScroll;

    // Use this for initialization
    public void Awake () {
        // OnEnable calls BgmManager.Instance.Play, and Unity runs Awake before OnEnable on the
        // same object, so the manager is created here when none exists yet.
        if (BgmManager.Instance == null) {
            var bgmGameobj = new GameObject("BgmManager");
            bgmGameobj.AddComponent<BgmManager>();
            BgmManager.Instance.DebugMode = false;
        }

        if (SingletonMonoBehaviour< StageManager >.Instance == null) {
            var stageObj = new GameObject("StageManager");
            stageObj.AddComponent<StageManager>();
        }

        // Both managers come from the object tagged Manager.
        GameObject managerObj = GameObject.FindGameObjectWithTag("Manager");

        if (clearManager == null)
        {
            clearManager = managerObj.GetComponent<ClearManager>();
        }

        if (gameOverManager == null)
        {
            gameOverManager = managerObj.GetComponent<GameOverManager>();
        }


        if (gameOverMask == null)
        {
            // These lookups need objects tagged MaskWindow and snapScroll to be active in the
            // scene.
            gameOverMask = GameObject.FindGameObjectWithTag("MaskWindow").GetComponent<MaskedWindow>();
        }

        if (snapScroll == null)
        {
            snapScroll = GameObject.FindGameObjectWithTag("snapScroll").GetComponent<SnapScrollRect>();
        }
    }

    void OnDisable()
    {
    }

    void OnEnable()
    {
        // This runs on every enable, so the BGM restarts and ItemUseAction is passed to
        // ActionManager.AddAction again each time.
        BgmManager.Instance.Play("BGM_tsuru", true);
       
        GameObject manager = GameObject.FindGameObjectWithTag("Manager");
        if (manager != null)
		{
            manager.GetComponent<ActionManager>().AddAction(ItemUseAction);
		}
    }

    /// <summary>
    /// Each pickup handler shows the mask, plays a sound, hides the scene object, adds the item and
    /// opens its popup; none of them hides the mask again.
    /// </summary>
    public void OnTapHoutai()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_houtai.SetActive(false);
        itemManager.OnTappedItem("item/houtai");
        itemManager.getItemPopup("m105-2_houtai_pop"); 
    }

    public void OnTapYakusou1()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_yakusou1.SetActive(false);
        itemManager.OnTappedItem("item/yakusou1");
        itemManager.getItemPopup("m101_yakusou1_pop");
    }

    public void OnTapYakusou2()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_yakusou2.SetActive(false);
        itemManager.OnTappedItem("item/yakusou2");
        itemManager.getItemPopup("m102_yakusou2_pop");
    }

    /// <summary>
    /// No item is added here; gameOverManager.doGameOver(15) runs 1.2 s after the sound.
    /// </summary>
    public void OnTapYakusou3()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_pon");

        CoroutineUtils.CallWaitForSeconds(1.2f, () =>
        {
            gameOverManager.doGameOver(15);
        });
    }

    public void OnTapSuribati()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_suribati.SetActive(false);
        itemManager.OnTappedItem("item/suribati");
        itemManager.getItemPopup("m52_suribati1_pop");
    }

    public void OnTapSuribou()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_suribou.SetActive(false);
        itemManager.OnTappedItem("item/suribou");
        itemManager.getItemPopup("m55-1_suribou1_pop");
    }

    /// <summary>
    /// doClear(10, 10) runs 1.5 s after the clear sound starts.
    /// </summary>
    public void OnTapClear()
    {
        SoundControl.Instance.playSE("s_cl_mark");

        CoroutineUtils.CallWaitForSeconds(1.5f, () => {
           clearManager.doClear(10, 10);
        });
    }

    /// <summary>
    /// Subscribed to the obj_a04 animation's onFinished in OnTapTuru; it hides the mask shown there
    /// and reveals clearEffect.
    /// </summary>
    private void showClearMark()
    {
        gameOverMask.Hide();
        SoundControl.Instance.playSE("s_cl_appearance");
        clearEffect.SetActive(true);
    }

    public void OnTapTuru()
    {
        // Taps do nothing until useHoutai has set cond_useHoutai.
        if(cond_useHoutai)
        {
           gameOverMask.Show();
           obj_turu.SetActive(false);
           obj_turuji.SetActive(false);
           obj_a04.SetActive(true);
            SpriteAnimation anim = obj_a04.GetComponent<SpriteAnimation>();
            // StartCoroutine runs the animation up to its first yield at once, so the handler is
            // subscribed before that.
            anim.onFinished += showClearMark;
            
            StartCoroutine(anim.StartAnimation());


            // Both sounds are timed from this tap: s_turu at 1.0 s and s_fly_b at 2.0 s, apart
            // from the animation's own timing.
            CoroutineUtils.CallWaitForSeconds(1.0f, () =>
            {
                SoundControl.Instance.playSE("s_turu");
            });
            
            CoroutineUtils.CallWaitForSeconds(2.0f, () =>
            {
                SoundControl.Instance.playSE("s_fly_b");
            });
        }
    }

    /// <summary>
    /// No flag gates this step: placing suribati on putarea activates obj_suribati_set, the target
    /// that the yakusou and suribou drops need.
    /// </summary>
    void useSuribati()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put");
        itemManager.deleteItem("item/suribati");
        obj_suribati_set.SetActive(true);
        gameOverMask.Hide();
    }

    void useSuribou()
    {
        // Requires cond_useYakusou2, which in turn needs cond_useYakusou1; otherwise the drop does
        // nothing and suribou is not deleted.
        if (cond_useYakusou2)
        {
            gameOverMask.Show();
            obj_suribou_set.SetActive(true);
            SoundControl.Instance.playSE("s_suribou");
            itemManager.deleteItem("item/suribou");
            obj_suribou_set.GetComponent<Animator>().enabled = true;

            // getItemKusuri runs 2.2 s later, hides obj_suribou_set and calls StopSE; the mask
            // shown here stays shown.
            CoroutineUtils.CallWaitForSeconds(2.2f, () =>
            {
                getItemKusuri();
            });
        }
    }

    void getItemKusuri()
    {
        itemManager.OnTappedItem("item/kusuri");
        itemManager.getItemPopup("m104_kusuri_pop");
        obj_suribou_set.SetActive(false);
        SoundControl.Instance.StopSE();
    }

    void useYakusou1()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put");
        itemManager.deleteItem("item/yakusou1");
        // Swaps obj_suribati_set's sprite and sets the flag that unlocks useYakusou2.
        obj_suribati_set.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m52_2suribati1_2");
        cond_useYakusou1 = true;
        gameOverMask.Hide();
    }

    void useYakusou2()
    {
        // Without cond_useYakusou1 the drop is ignored and yakusou2 is not deleted.
        if(cond_useYakusou1)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_put");
            itemManager.deleteItem("item/yakusou2");
            cond_useYakusou2 = true;
            gameOverMask.Hide();
        }
    }
    void useKusuri()
    {
        // No flag is checked; kusuri is only added by getItemKusuri, and using it changes
        // obj_turu's sprite and unlocks useHoutai.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_kaifuku");
        obj_turu.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c31_turu3");
        itemManager.deleteItem("item/kusuri");
        cond_useKusuri = true;
        gameOverMask.Hide();
    }

    void useHoutai()
    {
        // houtai is accepted only after kusuri, and it sets the flag that OnTapTuru checks.
        if(cond_useKusuri)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_turu");
            obj_turu.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c32_turu4");
            itemManager.deleteItem("item/houtai");
            cond_useHoutai = true;
            gameOverMask.Hide();
        }
    }

    public void ItemUseAction(string self, string target, string tag, string targetTag, GameObject targetObj)
	{
        // tag names the dropped item and target the object it landed on; only the first matching
        // pair runs, and any other pair, e.g. yakusou1 on obj_turu, does nothing.
        if (tag == "item/suribati" && target == "putarea")
        {
            useSuribati();
        }
        else if (tag == "item/yakusou1" && target == "obj_suribati_set")
        {
            useYakusou1();
        }
        else if (tag == "item/yakusou2" && target == "obj_suribati_set")
        {
            useYakusou2();
        }
        else if(tag == "item/suribou" && target == "obj_suribati_set")
        {
            useSuribou();
        }
        else if(tag == "item/kusuri" && target == "obj_turu")
        {
            useKusuri();
        }
        else if(tag == "item/houtai" && target == "obj_turu")
        {
            useHoutai();
        }
	}
}

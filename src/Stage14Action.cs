/*
 * Runs one puzzle stage. Tap handlers put items into the shared ItemManager, and ItemUseAction,
 * which is registered with the ActionManager on the object tagged "Manager", sends items dropped
 * on obj_tono to private use methods. Two bool fields record whether the tubo and the okasi have
 * been used, and the use methods branch on them to choose either a numbered game over through
 * GameOverManager or the clear sequence. Only the tanmono, used after both the tubo and the okasi,
 * reveals the clear effect, and tapping that effect calls ClearManager after a delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage14Action : MonoBehaviour
{
    [SerializeField] private GameObject obj_hyoutan, obj_tubo, obj_tono, obj_okasi, obj_turuji;

    [SerializeField] private GameObject clearEffect;
		[SerializeField] private ImageData _imageData;

    bool cond_UseTubo, cond_UseOkasi, cond_UseTanmono;
    private MaskedWindow gameOverMask;
    [SerializeField] private ItemManager itemManager;
    private ClearManager clearManager;		//クリア操作
    private GameOverManager gameOverManager;	//ゲームオーバー処理
    private SnapScrollRect snapScroll;

    /// <summary>
    /// Creates any missing singleton managers first. OnEnable, which Unity calls after Awake on the
    /// same component, plays music through BgmManager.Instance. After that, each cached scene
    /// reference is looked up by tag only if it is not already set.
    /// </summary>
    public void Awake()
    {
        //BGMManagerのない場合は生成する
        if (BgmManager.Instance == null)
        {
            GameObject obj = new GameObject("BgmManager");
            obj.AddComponent<BgmManager>();
            // Reads Instance right after AddComponent, so this line relies on the new component
            // having set Instance by the time AddComponent returns.
            BgmManager.Instance.DebugMode = false;

        }

        //Stage管理のない場合は生成する
        if (StageManager.Instance == null)
        {
            GameObject obj_stageMng = new GameObject("StageManager");
            obj_stageMng.AddComponent<StageManager>();
        }

        GameObject tmpManager = GameObject.FindGameObjectWithTag("Manager");
        if (clearManager == null)
        {
            clearManager = tmpManager.GetComponent<ClearManager>();
        }
        if (gameOverManager == null)
        {
            gameOverManager = tmpManager.GetComponent<GameOverManager>();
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

    /// <summary>
    /// Starts the looping BGM and registers ItemUseAction so that item drops reach this stage.
    /// Registration is skipped when no object has the "Manager" tag.
    /// </summary>
    private void OnEnable()
    {
        BgmManager.Instance.Play("BGM_tsuru", true);

        //ActionManager にアクションを登録
        GameObject obj = GameObject.FindGameObjectWithTag("Manager");

        if (obj != null)
        {
            obj.GetComponent<ActionManager>().AddAction(ItemUseAction);
        }
    }

    /// <summary>
    /// Puts the tanmono into the inventory when the stage starts, without the popup that items
    /// found by tapping get.
    /// </summary>
    void Start()
    {
        itemManager.OnTappedItem("item/tanmono");
        itemManager.getItemNonPop("item/tanmono");
    }

    /* ----- タップ関数 -----*/
    public void OnTapHyoutan()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_hyoutan.SetActive(false);
        itemManager.OnTappedItem("item/hyoutan1");
        itemManager.getItemPopup("m81_hyoutan1_pop");
    }

    public void OnTapTubo()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_tubo.SetActive(false);
        itemManager.OnTappedItem("item/karaitubo");
        itemManager.getItemPopup("m129_karai tubo_pop");
    }

    /// <summary>
    /// The okasi can only be collected once the tubo has been used on obj_tono. Tapping it earlier
    /// plays a sound, and after one second the stage ends with game over 21, with the mask shown
    /// until then.
    /// </summary>
    public void OnTapOkasi()
    {
        if (!cond_UseTubo)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_tono");
            CoroutineUtils.CallWaitForSeconds(1.0f, () =>
            {
                gameOverManager.doGameOver(21);
            });
        }
        else
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_get");
            obj_okasi.SetActive(false);
            itemManager.OnTappedItem("item/okasi");
            itemManager.getItemPopup("m130_okashi_pop");
        }
    }

    public void OnTapMusume()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_pon");
        CoroutineUtils.CallWaitForSeconds(1.0f, () =>
        {
            gameOverManager.doGameOver(19);
        });
    }

    /// <summary>
    /// Tap on the clear effect: plays the mark sound, then calls doClear for stage 14 after 1.5
    /// seconds.
    /// </summary>
    public void OnTapClear()
    {
        SoundControl.Instance.playSE("s_cl_mark");
        CoroutineUtils.CallWaitForSeconds(1.5f, () =>
        {
            clearManager.doClear(14, 14);
        });
    }

    /// <summary>
    /// Last step of the winning tanmono sequence: hides the mask that useTanmono showed and reveals
    /// the clear effect, which OnTapClear then handles.
    /// </summary>
    private void showClearMark()
    {
        gameOverMask.Hide();
        clearEffect.SetActive(true);
    }

    /* ----- アイテム使用時の関数 -----*/
    // 殿に唐壺を使用
    private void useTubo()
    {
        // Consumes the tubo, switches obj_tono to its second sprite and sets cond_UseTubo. That
        // flag makes the okasi collectable and changes what the hyoutan and the tanmono do.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put");
        itemManager.deleteItem("item/karaitubo");
        obj_tono.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c54_tono2");
				cond_UseTubo = true;
        gameOverMask.Hide();
    }

    // 殿にお菓子を使用
    private void useOkasi()
    {
        // Consumes the okasi and switches obj_tono to its third sprite. The okasi can only be
        // picked up after the tubo is used, so cond_UseTubo is already true by the time this runs.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put");
        itemManager.deleteItem("item/okasi");
        obj_tono.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c55_tono3");
				cond_UseOkasi = true;
        gameOverMask.Hide();
    }

    // 殿に瓢箪を使用
    private void useHyoutan()
    {
        // The hyoutan is never consumed, and every branch here ends in a game over whose number
        // depends on progress: no item used gives 21, the tubo alone gives 43, and the tubo with
        // the okasi gives 22.
        gameOverMask.Show();
        if (!cond_UseOkasi && !cond_UseTubo)
        {
            SoundControl.Instance.playSE("s_pon");
            CoroutineUtils.CallWaitForSeconds(1.0f, () =>
            {
                gameOverManager.doGameOver(21);
            });
        }
        else if (cond_UseTubo && !cond_UseOkasi)
        {
            SoundControl.Instance.playSE("s_pon");
            CoroutineUtils.CallWaitForSeconds(1.0f, () =>
            {
                gameOverManager.doGameOver(43);
            });
        }
        else if (cond_UseTubo && cond_UseOkasi)
        {
            SoundControl.Instance.playSE("s_pon");
            CoroutineUtils.CallWaitForSeconds(1.0f, () =>
            {
                gameOverManager.doGameOver(22);
            });
        }
    }

    // 殿に反物を使用
    private void useTanmono()
    {
        // Every matched branch consumes the tanmono. Used before the tubo it gives game over 41,
        // and after the tubo alone it gives 42. With both items used, obj_tono takes its fourth
        // sprite and the winning sequence starts.
        gameOverMask.Show();
        if (!cond_UseOkasi && !cond_UseTubo)
        {
            SoundControl.Instance.playSE("s_tono");
            itemManager.deleteItem("item/tanmono");
            CoroutineUtils.CallWaitForSeconds(1.0f, () =>
            {
                gameOverManager.doGameOver(41);
            });
        }
        else if (cond_UseTubo && !cond_UseOkasi)
        {
            SoundControl.Instance.playSE("s_tono");
            itemManager.deleteItem("item/tanmono");
            CoroutineUtils.CallWaitForSeconds(1.0f, () =>
            {
                gameOverManager.doGameOver(42);
            });
        }
        else if (cond_UseTubo && cond_UseOkasi)
        {
            SoundControl.Instance.playSE("s_tanmono");
            itemManager.deleteItem("item/tanmono");
            obj_tono.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c56_tono4");
            // Both timers start in the same frame, so changeTuruji runs one second after the drop
            // and showClearMark runs two seconds after it.
            CoroutineUtils.CallWaitForSeconds(1.0f, () =>
            {
                changeTuruji();
            });
            CoroutineUtils.CallWaitForSeconds(2.0f, () =>
            {
                showClearMark();
            });
        }

    }

    // ツルジの画像を変更
    private void changeTuruji()
    {
        // Switches obj_turuji's sprite and plays a sound one second before the clear effect
        // appears.
        obj_turuji.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c41_turuji5");
        SoundControl.Instance.playSE("s_banzai");

    }

    /**
     * ActionManager から登録されるアイテムを使用したときに呼ばれるアクションを登録
     **/
    public void ItemUseAction(string self, string target, string tag, string targetTag, GameObject targetObj)
    {

        // Called by ActionManager for each item drop. Only tag, the dropped item, and target, the
        // name of the drop target, are checked. Every handled pair targets obj_tono, and drops
        // that match no pair are ignored.
        if (tag == "item/karaitubo" && target == "obj_tono")
        {
            useTubo();
        }
        else if (tag == "item/okasi" && target == "obj_tono")
        {
            useOkasi();
        }
        else if (tag == "item/hyoutan1" && target == "obj_tono")
        {
            useHyoutan();
        }
        else if (tag == "item/tanmono" && target == "obj_tono")
        {
            useTanmono();
        }
    }

}

/*
 * Runs a stage in which items are found by opening containers and tapping the scene, then changed
 * by using them on objects: hisyaku1 on obj_mizugame becomes hisyaku2, and rousoku1 on obj_hibati
 * becomes rousoku2. Bool fields track whether each tudura is open, whether the syouji has been
 * splashed, and whether the hisyaku and the rousoku have been picked up, so picked-up items are
 * not shown again. The rousoku only appears after a splash, and dropping rousoku2 on area_splash
 * starts a coroutine that ends by showing the clear effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Stage15Action : MonoBehaviour
{
    [SerializeField] private GameObject obj_tudura, obj_tudura2, obj_hisyaku, obj_hibati, obj_syouji, obj_rousoku, obj_ji, obj_ba;

    [SerializeField] private GameObject clearEffect;
		[SerializeField] private ImageData _imageData;

    /// <summary>
    /// None of these flags is reset in this class, so each pickup and the splash stays recorded for
    /// the life of the component.
    /// </summary>
    bool cond_IsOpenTudura, cond_IsOpenTudura2, cond_IsSplashed, cond_hasRousoku;
    bool has_hisyaku;
    private MaskedWindow gameOverMask;
    [SerializeField] private ItemManager itemManager;
    private ClearManager clearManager;		//クリア操作
    private GameOverManager gameOverManager;	//ゲームオーバー処理
    private SnapScrollRect snapScroll;

    /// <summary>
    /// Makes sure BgmManager and StageManager exist before OnEnable plays music, then caches the
    /// managers found by tag, each only if not yet set.
    /// </summary>
    public void Awake()
    {
        //BGMManagerのない場合は生成する
        if (BgmManager.Instance == null)
        {
            GameObject obj = new GameObject("BgmManager");
            obj.AddComponent<BgmManager>();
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
    /// Starts the looping BGM and registers ItemUseAction with the ActionManager when an object
    /// tagged "Manager" exists.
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

    /* ----- タップ関数 -----*/
    public void OnTapTudura()
    {
        // Toggles the first tudura and swaps its open or closed sprite.
        SoundControl.Instance.playSE("s_open");

        CondUtil.ToggleStatus(ref cond_IsOpenTudura);
        obj_tudura.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenTudura, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));
        // The hisyaku is shown only if hisyaku1 is not held and it was never picked up.
        // has_hisyaku is needed because once hisyaku1 becomes hisyaku2, CheckItem for hisyaku1
        // alone would pass again. Closing the tudura always hides the hisyaku.
        if (cond_IsOpenTudura && !itemManager.CheckItem("item/hisyaku1") && !has_hisyaku)
        {
            obj_hisyaku.SetActive(true);
        }
        else if (!cond_IsOpenTudura)
        {
            obj_hisyaku.SetActive(false);
        }
    }

    /// <summary>
    /// The second tudura only switches between its two sprites and reveals nothing.
    /// </summary>
    public void OnTapTudura2()
    {
        SoundControl.Instance.playSE("s_open");

        CondUtil.ToggleStatus(ref cond_IsOpenTudura2);
        obj_tudura2.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenTudura2, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));
    }

    /// <summary>
    /// Sets has_hisyaku so the hisyaku stays hidden on later openings of the first tudura.
    /// </summary>
    public void OnTapHisyaku()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_hisyaku.SetActive(false);
        has_hisyaku = true;
        itemManager.OnTappedItem("item/hisyaku1");
        itemManager.getItemPopup("m58_hisyaku1_pop");
    }

    /// <summary>
    /// Sets cond_hasRousoku so that OnTapSyouji stops revealing the rousoku once it has been taken.
    /// </summary>
    public void OnTapRousoku()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_rousoku.SetActive(false);
        cond_hasRousoku = true;
        itemManager.OnTappedItem("item/rousoku1");
        itemManager.getItemPopup("m136_rousoku1_pop");
    }

    /// <summary>
    /// Tapping the hibati directly always ends in game over 3 after one second.
    /// </summary>
    public void OnTapHibati()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_fire");
        CoroutineUtils.CallWaitForSeconds(1.0f, () =>
        {
            gameOverManager.doGameOver(3);
        });
    }

    /// <summary>
    /// Acts only after the syouji has been splashed and before the rousoku is taken: it swaps the
    /// syouji sprite and shows obj_rousoku. Repeated taps in that window repeat the same changes.
    /// </summary>
    public void OnTapSyouji()
    {
        if (cond_IsSplashed && !cond_hasRousoku)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_syouji");
            obj_syouji.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m133_syouji3");
            obj_rousoku.SetActive(true);
            gameOverMask.Hide();
        }
    }

    /// <summary>
    /// Plays the mark sound and calls doClear for stage 15 after 1.5 seconds.
    /// </summary>
    public void OnTapClear()
    {
        SoundControl.Instance.playSE("s_cl_mark");
        CoroutineUtils.CallWaitForSeconds(1.5f, () =>
        {
            clearManager.doClear(15, 15);
        });
    }

    private void showClearMark()
    {
        gameOverMask.Hide();
        clearEffect.SetActive(true);
    }

    /* ----- アイテム使用時の関数 -----*/
    // 水瓶に柄杓1を使用
    private void useHisyaku1()
    {
        // Replaces hisyaku1 with hisyaku2 in the inventory and shows the hisyaku2 popup.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        itemManager.deleteItem("item/hisyaku1");
        itemManager.OnTappedItem("item/hisyaku2");
        itemManager.getItemPopup("m59_hisyaku2_pop");
    }

    // 火鉢に柄杓2を使用
    private void useHisyakuToHibati()
    {
        // Hisyaku2 is not consumed here. Dropping it on the hibati changes the hibati sprite and
        // leads to game over 44 after one second.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_water-drop");
        obj_hibati.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m138_hibati2");
        CoroutineUtils.CallWaitForSeconds(1.0f, () =>
        {
            gameOverManager.doGameOver(44);
        });
    }

    // 障子に柄杓2を使用
    private void useHisyakuToSyouji()
    {
        // Splashes the syouji once. After cond_IsSplashed is set, further drops do nothing, and
        // hisyaku2 stays in the inventory either way.
        if (!cond_IsSplashed)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_splash");
            obj_syouji.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m132_syouji2");
            cond_IsSplashed = true;
            gameOverMask.Hide();
        }
    }

    // 火鉢に蝋燭1を使用
    private void useRousoku1()
    {
        // Swaps rousoku1 for rousoku2 in the inventory.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        itemManager.deleteItem("item/rousoku1");
        itemManager.OnTappedItem("item/rousoku2");
        itemManager.getItemPopup("m135_rousoku2_pop");
    }

    // 水をかけた場所に蝋燭2を使用
    private void useRousoku2()
    {
        // Consumes rousoku2 and passes the rest to a coroutine run by this component. The mask
        // stays shown until that sequence calls showClearMark.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put");
        itemManager.deleteItem("item/rousoku2");
        StartCoroutine(doRousoku2());

    }
    /// <summary>
    /// Timed ending of six seconds in total: obj_rousoku reappears with a new sprite, the syouji
    /// changes after one second, two character sprites change with a sound after another second,
    /// and the clear effect appears four seconds later.
    /// </summary>
    private IEnumerator doRousoku2()
    {
        obj_rousoku.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m136_rousoku2");
        obj_rousoku.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        obj_syouji.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m134_syouji4");
        yield return new WaitForSeconds(1.0f);
        SoundControl.Instance.playSE("s_shock");
        obj_ji.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c42_turuji5");
        obj_ba.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c45_turuba3");
        yield return new WaitForSeconds(4.0f);
        SoundControl.Instance.playSE("s_cl_appearance");
        showClearMark();
    }


    /**
     * ActionManager から登録されるアイテムを使用したときに呼ばれるアクションを登録
     **/
    public void ItemUseAction(string self, string target, string tag, string targetTag, GameObject targetObj)
    {

        // Dispatches drops by item tag and target name. Hisyaku2 has two targets with different
        // outcomes, and pairs that match nothing are ignored.
        if (tag == "item/hisyaku1" && target == "obj_mizugame")
        {
            useHisyaku1();
        }
        else if (tag == "item/hisyaku2" && target == "obj_hibati")
        {
            useHisyakuToHibati();
        }
        else if (tag == "item/hisyaku2" && target == "obj_syouji")
        {
            useHisyakuToSyouji();
        }
        else if (tag == "item/rousoku1" && target == "obj_hibati")
        {
            useRousoku1();
        }
        else if (tag == "item/rousoku2" && target == "area_splash")
        {
            useRousoku2();
        }
    }

}

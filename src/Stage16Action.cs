/*
 * Runs a stage where a scoop from obj_yukidaruma uncovers objects under three snow piles, and two
 * wing items and a stone are then used on obj_turu. The only progress flag is cond_setMekaTubasa,
 * which is set when the mekatubasa is fitted. It stops OnTapTuru from ending the stage and gates
 * the hikaruisi drop in ItemUseAction. The hikaruisi starts a sprite animation whose onFinished
 * event shows the clear effect, and tapping that effect stops the BGM and calls ClearManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Stage16Action : MonoBehaviour
{
    [SerializeField] private GameObject obj_yukidaruma, obj_yuki11, obj_yuki12, obj_yuki21, obj_tubasa_machine, obj_tubasa_wood, obj_farmar, obj_ishi, obj_turu, obj_a05;

    [SerializeField] private GameObject clearEffect;
		[SerializeField] private ImageData _imageData;

    bool cond_setMekaTubasa;
    private MaskedWindow gameOverMask;
    [SerializeField] private ItemManager itemManager;
    private ClearManager clearManager;		//クリア操作
    private GameOverManager gameOverManager;	//ゲームオーバー処理
    private SnapScrollRect snapScroll;

    /// <summary>
    /// Makes sure BgmManager and StageManager exist before OnEnable plays music, then caches the
    /// managers found by tag.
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
    /// Starts the looping BGM and registers ItemUseAction when an object tagged "Manager" exists.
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
    public void OnTapYukidaruma()
    {
        // Gives the scoop only while it is not held. Nothing in this class deletes the scoop, so
        // taps after the first one do nothing.
        if (!itemManager.CheckItem("item/scoop"))
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_get");
            obj_yukidaruma.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m100-2_yukidaruma2");
            itemManager.OnTappedItem("item/scoop");
            itemManager.getItemPopup("m98_sukoopu");
        }
    }

    public void OnTapTubasaMachine()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_tubasa_machine.SetActive(false);
        itemManager.OnTappedItem("item/mekatubasa");
        itemManager.getItemPopup("m141_meka tubasa_pop");
    }

    public void OnTapTubasaWood()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_tubasa_wood.SetActive(false);
        itemManager.OnTappedItem("item/kitubasa");
        itemManager.getItemPopup("m143_kitubasa_pop");
    }

    public void OnTapIsi()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_ishi.SetActive(false);
        itemManager.OnTappedItem("item/hikaruisi");
        itemManager.getItemPopup("m142_hikaru ishi_pop");
    }

    /// <summary>
    /// Before the mekatubasa is fitted, tapping the turu leads to game over 23 after one second.
    /// After it is fitted, taps are ignored.
    /// </summary>
    public void OnTapTuru()
    {
        if (!cond_setMekaTubasa)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_pon");
            CoroutineUtils.CallWaitForSeconds(1.0f, () =>
            {
                gameOverManager.doGameOver(23);
            });
        }

    }

    /// <summary>
    /// Stops the BGM at once, plays the mark sound and calls doClear for stage 16 after 1.5
    /// seconds.
    /// </summary>
    public void OnTapClear()
    {
        SoundControl.Instance.playSE("s_cl_mark2");
        BgmManager.Instance.StopImmediately();
        CoroutineUtils.CallWaitForSeconds(1.5f, () =>
        {
            clearManager.doClear(16, 16);
        });
    }

    /// <summary>
    /// Runs as the animation's onFinished handler: hides obj_a05 so the clear effect takes its
    /// place, starts the appearance sound with a one-second delay in a coroutine on this component,
    /// and shows the clear effect.
    /// </summary>
    private void showClearMark()
    {
        gameOverMask.Hide();
        obj_a05.SetActive(false);
        StartCoroutine(SoundControl.Instance.playDelayedSE("s_cl_appearance", 1f));
        clearEffect.SetActive(true);
    }

    /* ----- アイテム使用時の関数 -----*/
    // 雪盛り11にスコップを使用
    private void useScoop11()
    {
        // The scoop is kept, so one scoop serves all three piles. Each dig hides a pile and shows
        // what lay under it.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_meka");
        obj_yuki11.SetActive(false);
        obj_tubasa_machine.SetActive(true);
        gameOverMask.Hide();
    }

    // 雪盛り12にスコップを使用
    private void useScoop12()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_snow");
        obj_yuki12.SetActive(false);
        obj_tubasa_wood.SetActive(true);
        gameOverMask.Hide();
    }

    // 雪盛り21にスコップを使用
    private void useScoop21()
    {
        // This pile covers two objects. obj_ishi, shown here, is the stone that OnTapIsi collects.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_farmer");
        obj_yuki21.SetActive(false);
        obj_farmar.SetActive(true);
        obj_ishi.SetActive(true);
        gameOverMask.Hide();
    }

    // ツルに木製つばさを使用
    private void useKitubasa()
    {
        // Consumes the wooden wing and leads to game over 24 after one second.
        gameOverMask.Show();
        itemManager.deleteItem("item/kitubasa");
        SoundControl.Instance.playSE("s_pon");
        CoroutineUtils.CallWaitForSeconds(1.0f, () =>
        {
            gameOverManager.doGameOver(24);
        });
    }

    // ツルにメカつばさを使用
    private void useMekatubasa()
    {
        // Fits the mechanical wing: consumes it, changes the turu sprite and sets
        // cond_setMekaTubasa.
        gameOverMask.Show();
        itemManager.deleteItem("item/mekatubasa");
        SoundControl.Instance.playSE("s_soutyaku");
        obj_turu.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c36_turu8");
        cond_setMekaTubasa = true;
        gameOverMask.Hide();
    }

    // メカつばさを付けたツルに光る石を使用
    private void useIsi()
    {
        // Reached only once cond_setMekaTubasa is set. Consumes the stone and starts the ending
        // animation.
        gameOverMask.Show();
        itemManager.deleteItem("item/hikaruisi");
        SoundControl.Instance.playSE("s_isi");
        StartCoroutine(doAnime());
    }

    /// <summary>
    /// Waits one second, then replaces obj_turu with obj_a05. GetComponent also finds components on
    /// an inactive object. showClearMark is subscribed before the animation starts, so the
    /// animation's finish event reaches it.
    /// </summary>
    private IEnumerator doAnime()
    {
        yield return new WaitForSeconds(1.0f);
        SpriteAnimation spriteAnim = obj_a05
            .GetComponent<SpriteAnimation>();

        obj_turu.SetActive(false);

        obj_a05.SetActive(true);
        spriteAnim.onFinished += showClearMark;
        StartCoroutine(spriteAnim.StartAnimation());
        SoundControl.Instance.playSE("s_a05");
    }

    /**
     * ActionManager から登録されるアイテムを使用したときに呼ばれるアクションを登録
     **/
    public void ItemUseAction(string self, string target, string tag, string targetTag, GameObject targetObj)
    {

        // The hikaruisi pair also requires cond_setMekaTubasa. Dropping the stone earlier matches
        // nothing, and the stone stays in the inventory.
        if (tag == "item/scoop" && target == "obj_yukimori11")
        {
            useScoop11();
        }
        else if (tag == "item/scoop" && target == "obj_yukimori12")
        {
            useScoop12();
        }
        else if (tag == "item/scoop" && target == "obj_yukimori21")
        {
            useScoop21();
        }
        else if (tag == "item/kitubasa" && target == "obj_turu")
        {
            useKitubasa();
        }
        else if (tag == "item/mekatubasa" && target == "obj_turu")
        {
            useMekatubasa();
        }
        else if (tag == "item/hikaruisi" && target == "obj_turu" && cond_setMekaTubasa)
        {
            useIsi();
        }
    }

}

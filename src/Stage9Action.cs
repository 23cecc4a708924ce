/*
 * Runs a snow stage driven by taps and item drops. Tapping the snowman gives the scoop, and
 * tapping the snow reveals the kanaduti. ItemUseAction, registered with ActionManager in OnEnable,
 * dispatches scoop drops on four snow mounds and a kanaduti drop on obj_turu. Mounds 11 and 22
 * lead to game over, mound 12 only clears snow, and mound 21 reveals the frozen turu. Breaking the
 * frozen turu with the kanaduti plays the obj_a03 animation, whose finish shows the clear mark.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage9Action : MonoBehaviour {
    [SerializeField] private GameObject obj_yukidaruma;
    [SerializeField] private GameObject obj_yuki;
    [SerializeField] private GameObject obj_kanaduti;
    [SerializeField] private GameObject obj_yuki11;
    [SerializeField] private GameObject obj_yuki12;
    [SerializeField] private GameObject obj_yuki21;
    [SerializeField] private GameObject obj_yuki22;
    [SerializeField] private GameObject obj_kuma;
    [SerializeField] private GameObject obj_turu_frozen;
    [SerializeField] private GameObject obj_oni;
    [SerializeField] private GameObject obj_a03;

    [SerializeField] private GameObject clearEffect;

    [SerializeField] private ImageData _imageData;

    private MaskedWindow gameOverMask = null;

    [SerializeField]
    private ItemManager itemManager;

    //clear
    private ClearManager clearManager = null;

    //gameover
    private GameOverManager gameOverManager = null;

    //スクロール制御
    private SnapScrollRect snapScroll;

    /// <summary>
    /// Ensures the BGM and stage singletons exist and caches the clear, game-over, mask and scroll
    /// components found by tag; the tagged objects must be in the scene.
    /// </summary>
    public void Awake()
    {
        //bgm
        if (BgmManager.Instance == null)
        {
            GameObject bgmManagerSrc = new GameObject("BgmManager");
            bgmManagerSrc.AddComponent<BgmManager>();
            BgmManager.Instance.DebugMode = false;
        }

        //state
        if (StageManager.Instance == null)
        {
            GameObject stageManagerSrc = new GameObject("StageManager");
            stageManagerSrc.AddComponent<StageManager>();
        }
        var managerObj = GameObject.FindGameObjectWithTag("Manager");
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
    private void OnEnable()
    {
        //BGM
        BgmManager.Instance.Play("BGM_tsuru", true);
        ///アイテム使用を登録
        var manager = GameObject.FindGameObjectWithTag("Manager");
        if (manager != null)
        {
            manager.GetComponent<ActionManager>().AddAction(ItemUseAction);
        }
    }

    /// <summary>
    /// Replaces the snow with the kanaduti so that the kanaduti can be tapped and picked up next.
    /// </summary>
    public void OnTapYuki()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put", false);
        obj_yuki.SetActive(false);
        obj_kanaduti.SetActive(true);
        gameOverMask.Hide();

    }

    public void OnTapKanaduti()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get", false);
        obj_kanaduti.SetActive(false);
        itemManager.OnTappedItem("item/kanaduti");
        itemManager.getItemPopup("m31_kanaduti_pop");
    }

    /// <summary>
    /// Acts only while ItemManager does not report the scoop as held. It swaps the snowman to its
    /// second sprite and hands over the scoop.
    /// </summary>
    public void OnTapYukidaruma()
    {
        if (!itemManager.CheckItem("item/scoop"))
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_get", false);
            obj_yukidaruma.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m100-2_yukidaruma2");
            itemManager.OnTappedItem("item/scoop");
            itemManager.getItemPopup("m98_sukoopu");
        }
    }

    /// <summary>
    /// Reports stage 9 cleared 1.5 s after the clear-mark sound; BGM and other SE are not stopped
    /// here.
    /// </summary>
    public void OnTapClear()
    {
        SoundControl.Instance.playSE("s_cl_mark", false);

        CoroutineUtils.CallWaitForSeconds(1.5f, () =>
        {
            clearManager.doClear(9, 9);
        });
    }

    /// <summary>
    /// Reached through the a03 animation's onFinished. It hides the mask, plays the appearance
    /// sound and shows clearEffect.
    /// </summary>
    private void showClearMark()
    {
        gameOverMask.Hide();
        //clear
        SoundControl.Instance.playSE("s_cl_appearance", false);
        clearEffect.SetActive(true);
    }

    /// <summary>
    /// Uncovering the kuma ends the stage: the mask is left shown and doGameOver(14) runs 1.2 s
    /// later.
    /// </summary>
    private void useScoop11()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_snow", false);
        obj_yuki11.SetActive(false);
        obj_kuma.SetActive(true);
        CoroutineUtils.CallWaitForSeconds(0.2f, () =>
        {
            SoundControl.Instance.playSE("s_kuma_sleep", false);
        });

        CoroutineUtils.CallWaitForSeconds(1.2f, () =>
        {
            gameOverManager.doGameOver(14);
        });
    }

    /// <summary>
    /// The only mound with no consequence beyond hiding its snow.
    /// </summary>
    private void useScoop12()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_snow", false);
        obj_yuki12.SetActive(false);
        gameOverMask.Hide();
    }

    // ツルが凍る
    private void useScoop21()
    {
        // Reveals obj_turu_frozen, the target the kanaduti later clears. The mask is hidden at
        // once while the ice sound is still scheduled.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_snow", false);
        obj_yuki21.SetActive(false);
        obj_turu_frozen.SetActive(true);
        CoroutineUtils.CallWaitForSeconds(0.2f, () =>
        {
            SoundControl.Instance.playSE("s_ice", false);
        });
        gameOverMask.Hide();
    }

    // 鬼出てくる
    private void useScoop22()
    {
        // Like useScoop11, this ends the stage: oni appears, the mask stays shown and
        // doGameOver(40) runs at 1.2 s.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_snow", false);
        obj_yuki22.SetActive(false);
        obj_oni.SetActive(true);
        CoroutineUtils.CallWaitForSeconds(0.2f, () =>
        {
            SoundControl.Instance.playSE("s_namake", false);
        });

        CoroutineUtils.CallWaitForSeconds(1.2f, () =>
        {
            gameOverManager.doGameOver(40);
        });
    }

    /// <summary>
    /// Hides the frozen turu and plays the obj_a03 sprite animation with its sounds; the SE is
    /// stopped 2.7 s in.
    /// </summary>
    private void useKanaduti()
    {
        gameOverMask.Show();
        obj_turu_frozen.SetActive(false);

        SpriteAnimation anim = obj_a03.GetComponent<SpriteAnimation>();
        obj_a03.SetActive(true);
        // Subscribed before the coroutine starts, so the clear mark appears only when the
        // animation finishes. The mask hide at the end of this method runs immediately, not after
        // the animation.
        anim.onFinished += showClearMark;
        StartCoroutine(anim.StartAnimation());
        SoundControl.Instance.playSE("s_a03", false);
        CoroutineUtils.CallWaitForSeconds(0.2f, () =>
        {
            SoundControl.Instance.playSE("s_dash_snow", false);
        });
        CoroutineUtils.CallWaitForSeconds(2.7f, () =>
        {
            SoundControl.Instance.StopSE();
        });
        gameOverMask.Hide();
    }

    /// <summary>
    /// Matches both the dragged item's tag and the drop target's name; any other pair falls through
    /// and does nothing.
    /// </summary>
    public void ItemUseAction(string self, string target, string tag, string targetTag, GameObject targetObj)
    {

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
        else if (tag == "item/scoop" && target == "obj_yukimori22")
        {
            useScoop22();
        }
        else if (tag == "item/kanaduti" && target == "obj_turu")
        {
            useKanaduti();
        }


    }
}

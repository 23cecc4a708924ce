/*
 * Runs the stage 5 puzzle scene. Tap handlers wired to scene objects open the osiire, the tudura
 * boxes and the kama, hand out items, and trigger timed game overs. ItemUseAction is registered
 * with the scene's ActionManager when the component is enabled, and it routes dropped items to the
 * use methods. The cond_ flags carry progress between taps. The item chain runs suribati, kibi,
 * suribou, kibidango, and useSuribou does nothing until cond_IsKibiSet is set. The kibidango drop
 * reveals the clear mark, and tapping that mark ends the stage through ClearManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage5Action : MonoBehaviour
{
    [SerializeField]
    GameObject obj_osiire;
    [SerializeField]
    GameObject obj_tudura_up;
    [SerializeField]
    GameObject obj_tudura_down;

    [SerializeField]
    GameObject obj_suribati;   
    [SerializeField]
    GameObject obj_recipe;
    
    [SerializeField]
    GameObject obj_kama;
    [SerializeField]
    GameObject obj_kama_open;

    [SerializeField]
    GameObject taparea_osiire_open;
    [SerializeField]
    GameObject taparea_osiire_close;
    [SerializeField]
    GameObject taparea_recipe;
    /// <summary>
    /// Counts taps on the recipe. Only the tenth tap yields the kibi item.
    /// </summary>
    private int tapCountRecipe;

    [SerializeField]
    GameObject obj_suribati_set;
    [SerializeField]
    GameObject obj_suribou;
    [SerializeField]
    GameObject obj_suribou_set;
    
    [SerializeField]
    GameObject obj_momotaro;
    
    [SerializeField]
    GameObject clearEffect;

    [SerializeField]
    ImageData _imageData;


    /// <summary>
    /// Progress flags that stay false until the matching tap or item drop changes them.
    /// cond_IsKibiSet is the gate for useSuribou.
    /// </summary>
    bool cond_IsOpenOsiire;
    bool cond_IsOpenTuduraUp;
    bool cond_IsOpenTuduraDown;
    bool cond_IsOpenKama;
    bool cond_IsKibiSet;

    MaskedWindow gameOverMask;

    [SerializeField]
    ItemManager itemManager;
    ClearManager clearManager;
    GameOverManager gameOverManager;
    SnapScrollRect snapScroll;

    /// <summary>
    /// Creates BgmManager and StageManager objects when they are absent, because OnEnable calls
    /// BgmManager.Instance.Play right after Awake. The tagged Manager, MaskWindow and snapScroll
    /// objects must exist, since these lookups are not null-checked and a missing one throws.
    /// </summary>
    public void Awake()
    {
        if (BgmManager.Instance == null)
        {
            GameObject bgmManager = new GameObject("BgmManager");
            bgmManager.AddComponent<BgmManager>();
            BgmManager.Instance.DebugMode = false;
        }
        if (StageManager.Instance == null)
        {
            GameObject stageManagerObj = new GameObject("StageManager");
            stageManagerObj.AddComponent<StageManager>();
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

    void OnDisable()
    {
    }

	void OnEnable()
	{
        BgmManager.Instance.Play("BGM_momotarou");
        GameObject manager = GameObject.FindGameObjectWithTag("Manager");
        // Unlike Awake, a missing Manager here only skips registering ItemUseAction, so item drops
        // then do nothing in this stage.
        if (manager != null)
        {
            manager.GetComponent<ActionManager>().AddAction(ItemUseAction);
        }
    }

	// オシイレ配置タップ
	public void OnTapOsiire()
    {
        // The flag is updated first so that the sprite, tudura boxes and tap areas below all
        // follow its new value.
        CondUtil.ToggleStatus(ref cond_IsOpenOsiire);

        SoundControl.Instance.playSE("s_osiire_b");
        obj_osiire.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenOsiire, _imageData.GetObjectSprite("m16_osiire2"), _imageData.GetObjectSprite("m15_osiire1"));
        
        // Both tudura boxes are shown only while the osiire is open. Their own open flags are not
        // reset, so they come back in the state they were left in.
        obj_tudura_up.SetActive(cond_IsOpenOsiire);
        obj_tudura_down.SetActive(cond_IsOpenOsiire);

        // Exactly one of the two osiire tap areas is active at a time, matching the open state.
        if (cond_IsOpenOsiire)
        {
            taparea_osiire_open.SetActive(true);
            taparea_osiire_close.SetActive(false);
        }
        else
        {
            taparea_osiire_open.SetActive(false);
            taparea_osiire_close.SetActive(true);
        }
    }

    // つづら上タップ
    public void OnTapTuduraUp()
    {
        SoundControl.Instance.playSE("s_open");
        CondUtil.ToggleStatus(ref cond_IsOpenTuduraUp);
        obj_tudura_up.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenTuduraUp, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));
    }

    // つづら下タップ
    public void OnTapTuduraDown()
    {
        SoundControl.Instance.playSE("s_open");
        CondUtil.ToggleStatus(ref cond_IsOpenTuduraDown);
        obj_tudura_down.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenTuduraDown, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));
    }

    // すり棒タップ
    public void OnTapSuribou()
    {
        // Each pickup hides its scene object for good, passes the item path to ItemManager, and
        // shows that item's popup sprite.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_suribou.SetActive(false);
        itemManager.OnTappedItem("item/suribou");
        itemManager.getItemPopup("m55-1_suribou1_pop");
    }

    // すり鉢タップ
    public void OnTapSuribati()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_suribati.SetActive(false);
        itemManager.OnTappedItem("item/suribati");
        itemManager.getItemPopup("m52_suribati1_pop");
    }

    // 囲炉裏タップ
    public void OnTapIrori()
    {
        // Fatal taps keep the mask up and wait 1 s so the fire sound plays before doGameOver. The
        // argument differs per cause: 3 here, 9 for the sumi.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_fire");
        CoroutineUtils.CallWaitForSeconds(1, () => {
            gameOverManager.doGameOver(3);
        });
    }
    
    // 炭タップ
    public void OnTapSumi()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_fire");
        CoroutineUtils.CallWaitForSeconds(1, () => {
            gameOverManager.doGameOver(9);
        });
    }
    

    // レシピタップ
    public void OnTapRecipe()
    {
        gameOverMask.Show();
        // Taps 1 to 9 only hide the mask again. The tenth tap swaps the recipe sprite, disables
        // taparea_recipe so no more taps arrive, and grants kibi. For example, after nine taps the
        // count is 9, and the next tap makes it 10, which passes the check.
        tapCountRecipe = tapCountRecipe + 1;
        if (tapCountRecipe >= 10)
        {
            SoundControl.Instance.playSE("s_get");
            taparea_recipe.SetActive(false);
            obj_recipe.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m60-2recipe2");
            itemManager.OnTappedItem("item/kibi");
            itemManager.getItemPopup("m48_kibi_pop");
        } else
        {
            gameOverMask.Hide();
        }
    }
    
    // カマタップ
    public void OnTapKama()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_kama_open");
        CondUtil.ToggleStatus(ref cond_IsOpenKama);
        // Called for its effect on obj_kama and obj_kama_open; the return value is ignored.
        CondUtil.GetActiveObject(cond_IsOpenKama, obj_kama_open, obj_kama);
        gameOverMask.Hide();
    }

    // クリアマークタップ
    public void OnTapClear()
    {
        SoundControl.Instance.playSE("s_cl_mark");
        // The 1.5 s delay lets the clear-mark sound play before doClear(5,5) takes over.
        CoroutineUtils.CallWaitForSeconds(1.5f, () => {
            clearManager.doClear(5,5);
        });
    }

    /// <summary>
    /// Called from useKibidango after the obj_momotaro sprite swap. It hides the mask and activates
    /// the clear effect that OnTapClear answers.
    /// </summary>
    void showClearMark()
    {
        gameOverMask.Hide();
        clearEffect.SetActive(true);
    }

    public void useSuribati()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put");
        itemManager.deleteItem("item/suribati");
        // Activating obj_suribati_set creates the drop target that both the kibi and suribou drops
        // need in ItemUseAction.
        obj_suribati_set.SetActive(true);
        gameOverMask.Hide();
    }

    public void useKibi()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put");
        itemManager.deleteItem("item/kibi");
        obj_suribati_set.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m53_suribati2");
        // Records that kibi is in the suribati; useSuribou checks this flag.
        cond_IsKibiSet = true;
        gameOverMask.Hide();
    }

    public void useSuribou()
    {
        // If kibi has not been placed, the drop does nothing and suribou stays in the inventory.
        if(cond_IsKibiSet){
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_suribou");
            itemManager.deleteItem("item/suribou");
            obj_suribou_set.SetActive(true);
            obj_suribou_set.GetComponent<Animator>().enabled = true;

            // After 2.3 s of animation the sound is stopped, obj_suribou_set is hidden again, and
            // kibidango is granted.
            CoroutineUtils.CallWaitForSeconds(2.3f, () => {
                SoundControl.Instance.StopSE();
                SoundControl.Instance.playSE("s_get");
                itemManager.OnTappedItem("item/kibidango");
                itemManager.getItemPopup("m56_kibidango_pop");
                obj_suribou_set.SetActive(false);
            });
        }
    }

    public void useKibidango()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_kibidango");
        // Only the appearance sound waits 2.7 s. The item removal, sprite swap and clear mark
        // below all happen at once.
        CoroutineUtils.CallWaitForSeconds(2.7f, () =>
        {
            SoundControl.Instance.playSE("s_cl_appearance");
        });
        itemManager.deleteItem("item/kibidango");
        obj_momotaro.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c13_momotaro3");

        // SetNativeSize resizes the Image to the new sprite's pixel size, so c13_momotaro3 is not
        // stretched to the old sprite's rectangle.
        obj_momotaro.GetComponent<Image>().SetNativeSize();
        showClearMark();
        gameOverMask.Hide();
    }

    public void ItemUseAction(string self, string target, string tag, string targetTag, UnityEngine.GameObject targetObj)
    {
        // Dispatches on the dragged item's tag and the name of the object it was dropped on. The
        // other arguments are unused. kibi and suribou share obj_suribati_set as their target, and
        // any pair not listed is ignored.
        if (tag == "item/suribati" && target == "target_suribati")
        {
            useSuribati();
        }
        else if (tag == "item/kibi" && target == "obj_suribati_set")
        {
            useKibi();
        }
        else if (tag == "item/suribou" && target == "obj_suribati_set")
        {
            useSuribou();
        }
        else if (tag == "item/kibidango" && target == "obj_momotaro")
        {
            useKibidango();
        }
    }
}

/*
 * Runs the stage 6 scene. Taps collect hana, happa, eda, hone and inu, while taps on saruL, on an
 * inu that has not been given the hone, or on the kusamura lead to timed game overs. ItemUseAction
 * is registered with the ActionManager on enable and maps item drops to use methods that advance a
 * chain. In that chain, eda uncovers hone, hone changes how inu reacts, hanataba yields saru, inu
 * and saru are placed on obj_kirikabu, and happa starts the final animation. Update polls the
 * inventory every frame to merge the three hana items into hanataba.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage6Action : MonoBehaviour
{
    
    [SerializeField]
    GameObject obj_hana1;
    [SerializeField]
    GameObject obj_hana2;
    [SerializeField]
    GameObject obj_hana3;
    
    [SerializeField]
    GameObject obj_eda;
    
    [SerializeField]
    GameObject obj_happa;
    
    [SerializeField]
    GameObject obj_inu;
    
    [SerializeField]
    GameObject obj_saruL;
    [SerializeField]
    GameObject obj_saruR;
    [SerializeField]
    GameObject obj_saruL_after;
    [SerializeField]
    GameObject obj_saruR_after;
    [SerializeField]
    GameObject obj_saru_set;
    [SerializeField]
    GameObject obj_inu_set;
    [SerializeField]
    GameObject anim2;

    [SerializeField]
    GameObject obj_hebi;
    [SerializeField]
    GameObject target_hebi;

    [SerializeField]
    GameObject target_ana;
    [SerializeField]
    GameObject obj_ana;

    [SerializeField]
    GameObject obj_hone;

    [SerializeField]
    GameObject obj_eda_hori;
    [SerializeField]
    GameObject clearEffect;

    [SerializeField]
    ImageData _imageData;

    /// <summary>
    /// Step flags that stay false until a use method sets them. cond_isUsedHone decides the outcome
    /// of OnTapInu, and the two Set flags gate useHappa.
    /// </summary>
    bool cond_isUsedHone;
    bool cond_isUsedHanataba;
    bool cond_isInuSet;
    bool cond_isSaruSet;

    MaskedWindow gameOverMask;

    [SerializeField]
    ItemManager itemManager;
    ClearManager clearManager;
    GameOverManager gameOverManager;
    SnapScrollRect snapScroll;
    
    /// <summary>
    /// Same setup as Stage5Action. Missing BgmManager and StageManager objects are created before
    /// OnEnable plays BGM, and the tagged lookups throw if an object is absent.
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
		// Relies on Awake having already ensured a BgmManager exists. Registering here ties item
		// handling to the component being enabled.
		BgmManager.Instance.Play("BGM_momotarou");
        GameObject manager = GameObject.FindGameObjectWithTag("Manager");
        if(manager != null)
        {
            manager.GetComponent<ActionManager>().AddAction(ItemUseAction);
        }
	}

    void Update(){
        // Runs every frame. Whenever CheckItem reports all three hana items and no hanataba,
        // GetHanataba swaps them for a single hanataba.
        if(!itemManager.CheckItem("item/hanataba") && CheckOwnAllHana()){
            GetHanataba();
        }
    }

    // サルとぶつかるタップ
    public void OnTapSaruR()
    {
        // saruR is harmless: it is swapped for obj_saruR_after, which the later hanataba drop
        // hides.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_saru");
        obj_saruR.SetActive(false);
        obj_saruR_after.SetActive(true);
        gameOverMask.Hide();
    }

    // サルに動かされるタップ
    public void OnTapSaruL()
    {
        // saruL is fatal: after the swap, the game ends 1 s later with code 2.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_saru");
        obj_saruL.SetActive(false);
        obj_saruL_after.SetActive(true);
        CoroutineUtils.CallWaitForSeconds(1, () => {
            gameOverManager.doGameOver(2);
        });
    }

    // イヌタップ
    public void OnTapInu()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_dog");
        // Before the hone drop, the tap changes the inu sprite and ends the game 1 s later. After
        // the drop, obj_inu is hidden and inu becomes an inventory item for obj_kirikabu.
        if (!cond_isUsedHone)
        {
            obj_inu.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m70_inu3");
            
            CoroutineUtils.CallWaitForSeconds(1, () => {
                gameOverManager.doGameOver(10);
            });

        }else
        {
            obj_inu.SetActive(false);
            itemManager.OnTappedItem("item/inu");
            itemManager.getItemPopup("m68_inu1_pop");
        }
    }

    // 葉っぱ取るタップ
    public void OnTapHappa()
    {
        // Each pickup hides its scene object, adds the item path to ItemManager, and shows its
        // popup.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_happa.SetActive(false);
        itemManager.OnTappedItem("item/happa");
        itemManager.getItemPopup("m66_happa_pop");
    }

    // 枝拾うタップ
    public void OnTapEda()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_eda.SetActive(false);
        itemManager.OnTappedItem("item/eda");
        itemManager.getItemPopup("m61_eda1_pop");
    }
    // 骨拾うタップ
    public void OnTapHone()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_hone.SetActive(false);
        itemManager.OnTappedItem("item/hone");
        itemManager.getItemPopup("m67_hone_pop");
    }

    //花拾う
    public void OnTapHana1()
    {
        // The three hana pickups differ only in object, item path and popup. Update merges them
        // once all three are held, in any order.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_hana1.SetActive(false);
        itemManager.OnTappedItem("item/hana1");
        itemManager.getItemPopup("m64-1_hana1_pop");
    }
    public void OnTapHana2()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_hana2.SetActive(false);
        itemManager.OnTappedItem("item/hana2");
        itemManager.getItemPopup("m64-2_hana2_pop");
    }
    public void OnTapHana3()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        obj_hana3.SetActive(false);
        itemManager.OnTappedItem("item/hana3");
        itemManager.getItemPopup("m64-3_hana3_pop");
    }

    // 草むら
    public void OnTapKusamura()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_snake");
        obj_hebi.SetActive(true);
        // The hebi slides to target_hebi's local x over 1 s, and the game ends 1 s after that,
        // about 2 s after the tap.
        LeanTween.moveLocalX(obj_hebi, target_hebi.transform.localPosition.x, 1.0f)
                .setOnComplete(() =>{
                    CoroutineUtils.CallWaitForSeconds(1, () => {
                        gameOverManager.doGameOver(28);
                    });
                                
                });
    }

    /// <summary>
    /// Removing the three hana items before adding hanataba clears the CheckOwnAllHana condition
    /// for later frames of Update.
    /// </summary>
    void GetHanataba(){
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");
        itemManager.deleteItem("item/hana1");
        itemManager.deleteItem("item/hana2");
        itemManager.deleteItem("item/hana3");
        itemManager.OnTappedItem("item/hanataba");
        itemManager.getItemPopup("m65_hanataba_pop");
    }
    /// <summary>
    /// Returns true only when all three hana paths are held; if any one is missing it returns
    /// false.
    /// </summary>
    bool CheckOwnAllHana(){
        if(itemManager.CheckItem("item/hana1") && itemManager.CheckItem("item/hana2") && itemManager.CheckItem("item/hana3")){
            return true;
        }
        return false;
    }

    // クリアマークタップ
    public void OnTapClear()
    {
        // Stops the BGM immediately, then waits 1.5 s for the clear-mark sound before calling
        // doClear(6, 6).
        SoundControl.Instance.playSE("s_cl_mark");
        BgmManager.Instance.StopImmediately();
        CoroutineUtils.CallWaitForSeconds(1.5f, () =>
        {
            clearManager.doClear(6, 6);
        });
    }

    /// <summary>
    /// Runs when anim2's SpriteAnimation raises onFinished, which useHappa subscribes to. It hides
    /// the mask, plays the appearance sound and reveals the clear effect.
    /// </summary>
    void showClearMark()
    {
        gameOverMask.Hide();
        SoundControl.Instance.playSE("s_cl_appearance");
        clearEffect.SetActive(true);
    }
    
    private void useHanataba(){
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_saru");
        itemManager.deleteItem("item/hanataba");
        // Hides obj_saruR_after and turns saru into an inventory item for the obj_kirikabu drop.
        obj_saruR_after.SetActive(false);
        cond_isUsedHanataba = true;
        itemManager.OnTappedItem("item/saru");
        itemManager.getItemPopup("m71_saru1_pop");
    }
    private void useEda(){
        gameOverMask.Show();
        itemManager.deleteItem("item/eda");
        obj_eda_hori.SetActive(true);
        // Three digging sounds at 0, 1 and 2 s match the tween below. rotateZ to 70 over 0.5 s
        // with setLoopPingPong(3) gives three out-and-back swings of about 1 s each, roughly 3 s
        // in all.
        CoroutineUtils.CallWaitForSeconds(0f, () =>
        {
            SoundControl.Instance.playSE("s_horu_b");
        });
        CoroutineUtils.CallWaitForSeconds(1f, () =>
        {
            SoundControl.Instance.playSE("s_horu_b");
        });
        CoroutineUtils.CallWaitForSeconds(2f, () =>
        {
            SoundControl.Instance.playSE("s_horu_b");
        });
        LeanTween.rotateZ(obj_eda_hori, 70f, 0.5f)
                .setLoopPingPong(3)
                .setOnComplete(() =>{
                    // When the swings end, the sound is cut, obj_eda_hori is hidden, and obj_ana
                    // and obj_hone appear so OnTapHone can pick up the hone.
                    SoundControl.Instance.StopSE();
                    obj_eda_hori.SetActive(false);
                    obj_ana.SetActive(true);
                    obj_hone.SetActive(true);
                    gameOverMask.Hide();
                });
    }
    private void useHone(){
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put");
        itemManager.deleteItem("item/hone");
        // Restoring the m68_inu1 sprite and setting cond_isUsedHone turns the next OnTapInu from a
        // game over into picking up inu.
        obj_inu.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m68_inu1");
        cond_isUsedHone = true;
        gameOverMask.Hide();
    }
    private void useInu(){
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_dog");
        itemManager.deleteItem("item/inu");
        obj_inu_set.SetActive(true);
        // inu and saru can be placed in either order; useHappa needs both flags.
        cond_isInuSet = true;
        gameOverMask.Hide();
    }
    private void useSaru(){
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_saru");
        itemManager.deleteItem("item/saru");
        obj_saru_set.SetActive(true);
        cond_isSaruSet = true;
        gameOverMask.Hide();
    }
    public void useHappa(){
        // Without both inu and saru set, the drop is ignored and happa stays in the inventory.
        if(cond_isInuSet && cond_isSaruSet){
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_a02");
            itemManager.deleteItem("item/saru");
            itemManager.deleteItem("item/inu");
            itemManager.deleteItem("item/happa");
            obj_saru_set.SetActive(false);
            obj_inu_set.SetActive(false);
            anim2.SetActive(true);
            SpriteAnimation sa = anim2.GetComponent<SpriteAnimation>();
            // Hooking showClearMark to onFinished delays the clear mark until anim2 ends. The
            // animation runs as a coroutine on this component, and the fly sound is timed 1 s into
            // it.
            sa.onFinished += showClearMark;
            StartCoroutine(sa.StartAnimation());
            CoroutineUtils.CallWaitForSeconds(1, () => {
                SoundControl.Instance.playSE("s_fly_b");
            });
            gameOverMask.Hide();
        }
    }

    public void ItemUseAction(string self, string target, string tag, string targetTag, UnityEngine.GameObject targetObj)
    {
        // Matches the dragged item's tag against the drop target's name. inu and saru share
        // obj_kirikabu as their target, and any pair not listed is ignored.
        if (tag == "item/hanataba" && target == "obj_saru_R")
        {
            useHanataba();
        }
        else if (tag == "item/eda" && target == "target_ana")
        {
            useEda();
        }
        else if (tag == "item/hone" && target == "obj_inu2")
        {
            useHone();
        }
        else if (tag == "item/inu" && target == "obj_kirikabu")
        {
            useInu();
        }
        else if (tag == "item/saru" && target == "obj_kirikabu")
        {
            useSaru();
        }
        else if (tag == "item/happa" && target == "obj_saru_set")
        {
            useHappa();
        }
    }
}

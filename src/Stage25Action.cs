/*
 * Runs the puzzle for stage 25. Tap handlers wired to scene objects, plus ItemUseAction
 * (registered with the ActionManager), swap sprites, show and hide objects, and add or remove
 * inventory entries through itemManager. Each step records progress in private cond_ flags that
 * later steps check before they act. The main chain goes like this: toy1 and then toy2 go into the
 * toy box, the toy box then slides to reveal ehon1, the boy goes to obj_ba, the combined ehon set
 * goes to obj_ba, and finally ehon4 starts the clear sequence that ends by loading the "ending"
 * scene. The phone, the black book and the door (once the key has been used) each end in a
 * numbered game over instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UniRx;
using UniRx.Triggers;


/// <summary>
/// Every GameObject and UI field is assigned in the Inspector; the managers found by tag are filled
/// in by Awake.
/// </summary>
public class Stage25Action : MonoBehaviour {

    [SerializeField] GameObject obj_toy1;
    [SerializeField] GameObject obj_toy2;
    [SerializeField] GameObject obj_boy;
    [SerializeField] GameObject obj_tv;
    [SerializeField] GameObject obj_hondana;
    [SerializeField] GameObject obj_toybox;
    [SerializeField] GameObject target_toybox;
    [SerializeField] GameObject obj_ehon1;
    [SerializeField] GameObject obj_tana;
    [SerializeField] GameObject obj_hasami;
    [SerializeField] GameObject obj_hon;
    [SerializeField] GameObject obj_huutou_set;
    [SerializeField] GameObject obj_tana_up_open;
    [SerializeField] GameObject obj_tana_middle_open;
    [SerializeField] GameObject obj_tana_down_open;
    [SerializeField] GameObject taparea_osiire_open;
    [SerializeField] GameObject taparea_osiire_close;
    [SerializeField] GameObject obj_key;
    [SerializeField] GameObject obj_door;
    [SerializeField] GameObject obj_book_white;
    [SerializeField] GameObject obj_huutou;
    [SerializeField] GameObject obj_osiire;
    [SerializeField] GameObject obj_ba;



    [SerializeField] GameObject clearEffect;
    [SerializeField] ImageData _imageData = null;

    [SerializeField] GameObject gameclearPanelSP;
    [SerializeField] GameObject gameclearImageSP;
    [SerializeField] GameObject nextbutton;
    [SerializeField] Text textClearHead;
    [SerializeField] Text textClearHead2;

    /// <summary>
    /// All flags start false and are changed only by the handlers below; later handlers read them
    /// to decide whether a step is allowed yet.
    /// </summary>
    private bool cond_hasEhon1;
    private bool cond_hasEhon2;
    private bool cond_hasEhon3;
    private bool cond_isBoyStand;
    private bool cond_useToy1;
    private bool cond_useToy2;
    private bool cond_tanaUp_open;
    private bool cond_tanaMiddle_open;
    private bool cond_tanaDown_open;
    private bool cond_hasHasami;
    private bool cond_IsOpenOsiire;
    private bool cond_useKey;
    private bool cond_Baa2;
    private bool cond_Baa3;
    private bool cond_hasHuutou;
    private bool cond_hasEhonSet;

    private MaskedWindow gameOverMask = null;

    [SerializeField] ItemManager itemManager = null;
    private ClearManager clearManager = null;
    private GameOverManager gameOverManager = null;
    private SnapScrollRect snapScroll = null;


    // Use this for initialization
    public void Awake() {
        // Creates the BgmManager and StageManager singletons when the stage scene is loaded on its
        // own, so OnEnable's BgmManager.Instance.Play and StageManager.Instance.clearStage have an
        // instance to call.
        if (BgmManager.Instance == null) {
            GameObject go = new GameObject("BgmManager");
            go.AddComponent<BgmManager>();
            BgmManager.Instance.DebugMode = false;
        }
        if (StageManager.Instance == null) {
            GameObject go = new GameObject("StageManager");
            go.AddComponent<StageManager>();
        }

        // The Manager, MaskWindow and snapScroll tags must exist in the scene; only fields that
        // are still unset get looked up.
        GameObject manager = GameObject.FindGameObjectWithTag("Manager");
        if (clearManager == null) {
            clearManager = manager.GetComponent<ClearManager>();
        }
        if (gameOverManager == null) {
            gameOverManager = manager.GetComponent<GameOverManager>();
        }
        if (gameOverMask == null) {
            gameOverMask = GameObject.FindGameObjectWithTag("MaskWindow").GetComponent<MaskedWindow>();
        }
        if (snapScroll == null) {
            snapScroll = GameObject.FindGameObjectWithTag("snapScroll").GetComponent<SnapScrollRect>();
        }
    }


    void OnDisable()
    {

    }

    private void OnEnable()
    {
        // Starts the stage music with the second argument set to true, then registers
        // ItemUseAction so that item drops are routed to this stage.
        BgmManager.Instance.Play("BGM_sp_stage", true);
        
        GameObject manager = GameObject.FindGameObjectWithTag("Manager");
        if (manager != null)
        {
            manager.GetComponent<ActionManager>().AddAction(ItemUseAction);
        }

		// First with a predicate polls checkEhon every frame and passes on only the first frame
		// where it is true, so getEhonSet runs once, as soon as all three ehon items are held at
		// the same time.
		this.UpdateAsObservable (). First (x => checkEhon ()).Subscribe (x => {
			getEhonSet();
			
		});
    }
    private bool checkEhon()
    {
        // Returns true only when the inventory holds ehon1, ehon2 and ehon3 together; if any one
        // is missing, the result is false.
        if (itemManager.CheckItem("item/ehon1") &&
            itemManager.CheckItem("item/ehon2") &&
            itemManager.CheckItem("item/ehon3"))
        {
            return true;
        }
        return false;
    }
	public void getEhonSet()
	{
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get", false);
        // Grants the combined item before removing its three parts, then sets cond_hasEhonSet.
        itemManager.OnTappedItem("item/ehonset");
        itemManager.getItemPopup("m202_ehonset_pop");
        itemManager.deleteItem("item/ehon1");
        itemManager.deleteItem("item/ehon2");
        itemManager.deleteItem("item/ehon3");
		cond_hasEhonSet = true;
	}
    public void OnTapToyDoll()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get", false);
        obj_toy1.SetActive(false);
        itemManager.OnTappedItem("item/toy1");
        itemManager.getItemPopup("m206_toy1_pop");

    }

	public void OnTapToyCar()
	{
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get", false);
        obj_toy2.SetActive(false);
        itemManager.OnTappedItem("item/toy2");
        itemManager.getItemPopup("m207_toy2_pop");
    }

    public void OnTapHondana()
    {
        // cond_hasEhon2 makes the shelf give ehon2 and switch to its second sprite only once;
        // every later tap does nothing.
        if (cond_hasEhon2 == false)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_get", false);
            obj_hondana.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m187_hondana2");
        
            itemManager.OnTappedItem("item/ehon2");
            itemManager.getItemPopup("m197_ehon2_pop");
            cond_hasEhon2 = true;

        }
    }

    public void OnTapTV()
    {
        // The first tap on the TV makes the boy stand (cond_isBoyStand), which OnTapBoy requires;
        // later taps are ignored. The mask is shown and hidden within this one call.
        if (cond_isBoyStand == false)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_tv", false);
            obj_tv.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m189_tv2");
            obj_boy.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c70_children1");
            cond_isBoyStand = true;
            gameOverMask.Hide();
        }

    }


    public void OnTapBoy()
    {
        // The boy can be picked up only after the TV tap has made him stand and toy2 has been
        // placed in the toy box; if either is missing, the tap does nothing.
        if (cond_isBoyStand && cond_useToy2)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_get", false);
            obj_boy.SetActive(false);
            itemManager.OnTappedItem("item/boy");
            itemManager.getItemPopup("c70_children1_pop");
        }
    }
    public void OnTapEhon1()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get", false);
        obj_ehon1.SetActive(false);
        itemManager.OnTappedItem("item/ehon1");
        itemManager.getItemPopup("m196_ehon1_pop");
        cond_hasEhon1 = true;

    }
    public void OnTapToyBox()
    {
        // Sliding is unlocked by cond_useToy2, which useToy2 sets only after useToy1 has already
        // run.
        if (cond_useToy2)
        {   
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_zurasu", false);

            // Tweens the box's local x to the marker's x over 1.5 s. When it finishes, the box
            // stops receiving raycasts so it cannot be tapped again, and ehon1 appears only then,
            // behind where the box was.
            LeanTween.moveLocalX(obj_toybox, target_toybox.transform.localPosition.x, 1.5f).setOnComplete(() =>
            {
                obj_toybox.GetComponent<Image>().raycastTarget = false;
                obj_ehon1.SetActive(true);
                gameOverMask.Hide();
            });
        }
    }

    public void OnTapHasami()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get", false);
        obj_hasami.SetActive(false);
        // cond_hasHasami stops OnTapTanaDown from showing the scissors again after they have been
        // taken.
        cond_hasHasami = true;
        itemManager.OnTappedItem("item/hasami");
        itemManager.getItemPopup("m176_hasami_pop");
    }


    public void OnTapHuutou()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get", false);
        obj_huutou.SetActive(false);
        cond_hasHuutou = true;
        itemManager.OnTappedItem("item/huutou");
        itemManager.getItemPopup("m201_ehon6_pop");

    }

    public void OnTapKey()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get", false);
        obj_key.SetActive(false);
        itemManager.OnTappedItem("item/kagi2");
        itemManager.getItemPopup("m210_kagi2_pop");
    }

    public void OnTapPhone()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_telephone", false);
        // After a 1 s delay for the sound, ends the run with game-over id 35; the black book uses
        // id 36 and the door uses id 37.
        CoroutineUtils.CallWaitForSeconds(1.0f, () =>
        {
            gameOverManager.doGameOver(35);
        });
    }
    public void OnTapBlackBook()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_kowai", false);
        CoroutineUtils.CallWaitForSeconds(1.0f, () =>
        {
            gameOverManager.doGameOver(36);
        });
    }
    public void OnTapDoor()
    {
        // The door does anything only after useKey has set cond_useKey; before that, taps are
        // ignored.
        if (cond_useKey)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_deru", false);
            CoroutineUtils.CallWaitForSeconds(1.0f, () =>
            {
                gameOverManager.doGameOver(37);
            });
        }
    }

    public void OnTapTanaUp()
    {
        // The drawer's open overlay follows the flag that CondUtil.ToggleStatus has just updated,
        // so alternate taps open and close it. The middle and lower drawers work the same way.
        CondUtil.ToggleStatus(ref cond_tanaUp_open);

        SoundControl.Instance.playSE("s_open", false);
        if (cond_tanaUp_open)
        {
            obj_tana_up_open.SetActive(true);
        }
        else
        {
            obj_tana_up_open.SetActive(false);
        }
    }
    public void OnTapTanaMid()
    {
        CondUtil.ToggleStatus(ref cond_tanaMiddle_open);
        SoundControl.Instance.playSE("s_open", false);
        if (cond_tanaMiddle_open)
        {
            obj_tana_middle_open.SetActive(true);
        }
        else
        {
            obj_tana_middle_open.SetActive(false);
        }
    }
    public void OnTapTanaDown()
    {
        CondUtil.ToggleStatus(ref cond_tanaDown_open);

        SoundControl.Instance.playSE("s_open", false);

        if (cond_tanaDown_open)
        {
            obj_tana_down_open.SetActive(true);
            // Opening the lower drawer also reveals the scissors while they have not been taken
            // yet; closing it hides only the drawer overlay.
            if (cond_hasHasami==false)
            { 
                obj_hasami.SetActive(true);
            }

        }
        else
        {
            obj_tana_down_open.SetActive(false);
        }
    }

    public void OnTapOsiire()
    {
        CondUtil.ToggleStatus(ref cond_IsOpenOsiire);
        SoundControl.Instance.playSE("s_osiire_b", false);

        // CondUtil.GetImage is given the open flag, the open sprite (m191) and the closed sprite
        // (m190), and its result becomes the closet's sprite.
        obj_osiire.GetComponent<Image>().sprite=CondUtil.GetImage(cond_IsOpenOsiire, _imageData.GetObjectSprite("m191_oshiire_gendai2"), _imageData.GetObjectSprite("m190_oshiire_gendai1"));

        // The envelope follows the closet's open or closed state only while it is not in the
        // inventory, has never been picked up, and ehon3 has not yet been made from it. Once any
        // of these holds, it stays as it is.
        if (itemManager.CheckItem("item/huutou") == false && cond_hasHuutou == false && cond_hasEhon3 == false)
        {
            obj_huutou.SetActive(cond_IsOpenOsiire);
        }
        // Exactly one of the two tap areas is active at a time, matching the closet state just
        // set.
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


    public void OnTapBookWhite()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get", false);

        obj_book_white.SetActive(false);
        itemManager.OnTappedItem("item/ehon4");
        itemManager.getItemPopup("m199_ehon4_pop");
    }


    /// <summary>
    /// Clear timeline: wait 1 s, stop the BGM, play the shine sound, store SHOWED_CL_25 = 1, then
    /// wait 1 s more. After that, the panel appears, stage 25 is recorded as cleared, the panel
    /// fades from 0 to 1 alpha over 3 s, and then the image fades in over 3 s. The first heading
    /// appears at that point, the second heading 0.8 s later and the next button 1.8 s later, about
    /// 9.8 s after the start.
    /// </summary>
    IEnumerator doPreClear()
    {
        yield return new WaitForSeconds(1f);

        BgmManager.Instance.StopImmediately();
		SoundControl.Instance.playSE("s_shine", false);

		PlayerPrefs.SetInt("SHOWED_CL_25", 1);

		yield return new WaitForSeconds (1f);

		gameclearPanelSP.SetActive (true);
		StageManager.Instance.clearStage (25);
		LeanTween.value(0f,1f,3f).setOnUpdate((float val) => {
			gameclearPanelSP.GetComponent<Image>().color = new Color(1,1,1,val);
		}).setOnComplete(()=>{
			LeanTween.value(0f,1f,3f).setOnUpdate((float val) => {
				gameclearImageSP.GetComponent<Image>().color = new Color(1,1,1,val);
			}).setOnComplete(()=>{
				textClearHead.gameObject.SetActive(true);
				CoroutineUtils.CallWaitForSeconds(0.8f, () =>
				{
					textClearHead2.gameObject.SetActive(true);
				});
				CoroutineUtils.CallWaitForSeconds(1.8f, () =>
					{
						nextbutton.SetActive(true);
					});

			});
		});

    }
    public void OnTapNext()
    {
        StartCoroutine(doNext());
    }

    IEnumerator doNext()
    {
        // The button is hidden first so a second tap cannot start doNext again. Then, after 1 s,
        // both texts (black) and the image fade from alpha 1 to 0 over 3 s. The panel stays
        // visible while this happens.
        nextbutton.SetActive(false);
        yield return new WaitForSeconds(1f);
		LeanTween.value(1f,0f,3f).setOnUpdate((float val) => {
			textClearHead.color = new Color(0f,0f,0f,val);
			textClearHead2.color = new Color(0f,0f,0f,val);
			gameclearImageSP.GetComponent<Image>().color = new Color(1,1,1,val);
		}).setOnComplete(()=>{
			// After the fade, LoadScene waits 0.5 s and then replaces the current scene with
			// "ending".
			StartCoroutine (LoadScene ("ending"));
		});
    }



    IEnumerator LoadScene(string sceneName)
    {

        yield return new WaitForSeconds(0.5f);

        SceneManager.LoadScene(sceneName);
    }




    public void OnTapClear()
    {
        // Stops the music at once, plays the clear-mark sound, and after 1.5 s hands control to
        // clearManager.doClear with 25 for both arguments.
        BgmManager.Instance.StopImmediately();
        SoundControl.Instance.playSE("s_cl_mark2", false);
        CoroutineUtils.CallWaitForSeconds(1.5f, () =>
        {
            clearManager.doClear(25, 25);
        });
    }

    /// <summary>
    /// Hides the input mask, plays the appearance sound and activates the clear effect object.
    /// </summary>
    void showClearMark()
    {
        gameOverMask.Hide();
        SoundControl.Instance.playSE("s_cl_appearance", false);
        clearEffect.SetActive(true);
    }

    private void useToy1()
    {
        // Toy1 can be placed at any time; this swaps the toy box to its second sprite and sets
        // cond_useToy1.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put", false);
        itemManager.deleteItem("item/toy1");
        obj_toybox.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m204_toy_box2");
        cond_useToy1 = true;
        gameOverMask.Hide();
    }
    private void useToy2()
    {
        // If toy1 has not been placed yet, nothing happens and toy2 stays in the inventory.
        if (cond_useToy1)
        { 
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_put", false);
            itemManager.deleteItem("item/toy2");
		    obj_toybox.GetComponent<Image>().sprite = _imageData.GetObjectSprite ("m205_toy_box3");
            cond_useToy2 = true;
            gameOverMask.Hide();
        }
    }

    private void useHuutou()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put", false);
        itemManager.deleteItem("item/huutou");
        // Dropping the envelope on obj_chabudai removes it from the inventory and shows
        // obj_huutou_set, the target that useHasami needs.
        obj_huutou_set.SetActive(true);
        gameOverMask.Hide();
    }
    private void useHasami()
    {
        // The mask stays shown through the 0.8 s wait in doHasami and is hidden only after ehon3
        // has been granted and the envelope set hidden.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_kiru", false);
        itemManager.deleteItem("item/hasami");
        itemManager.deleteItem("item/huutou");

        StartCoroutine(doHasami());

    }
    IEnumerator doHasami()
    { 
        yield return new WaitForSeconds(0.8f);
        SoundControl.Instance.playSE("s_get", false);
        itemManager.OnTappedItem("item/ehon3");
        itemManager.getItemPopup("m198_ehon3_pop");
        obj_huutou_set.SetActive(false);
        cond_hasEhon3 = true;
        gameOverMask.Hide();

    }
    private void useBoy()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put", false);
        itemManager.deleteItem("item/boy");
        // Giving the boy moves obj_ba to her second sprite and sets cond_Baa2, which useEhonSet
        // requires.
        obj_ba.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c73_grandmother2");
        cond_Baa2 = true;
        gameOverMask.Hide();
    }
    private void useEhonSet()
    {
        // Without cond_Baa2 the ehon set is refused and stays in the inventory. With it, obj_ba
        // changes sprite, the key appears, and obj_hon is swapped for obj_book_white, which
        // OnTapBookWhite later turns into ehon4.
        if (cond_Baa2)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_put", false);
            itemManager.deleteItem("item/ehonset");

            obj_ba.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c74_grandmother3");
            obj_key.SetActive(true);
            cond_Baa3 = true;
            obj_hon.SetActive(false);
            obj_book_white.SetActive(true);
            gameOverMask.Hide();
        }
    }
    private void useEhon4()
    {
        // ehon4 is accepted only after the ehon set has been given (cond_Baa3). The mask is not
        // hidden here; doPreClear takes over the screen.
        if (cond_Baa3)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_put", false);
            itemManager.deleteItem("item/ehon4");

            obj_ba.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c74_2_grandmother4");
            StartCoroutine(doPreClear());


        }

    }

    private void useKey()
    {
        // Removes the key, shows the opened door sprite and sets cond_useKey, which makes
        // OnTapDoor lead to game over 37.
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_door", false);
        itemManager.deleteItem("item/kagi2");
        obj_door.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m209_doa2");
        cond_useKey = true;
        gameOverMask.Hide();


    }


    public void ItemUseAction(string self, string target
                              , string tag, string targetTag
                              , GameObject targetObj)
    {
        // Only tag (the dropped item) and target (the receiving object's name) are compared. The
        // first matching pair runs its handler, and any other combination is ignored, leaving the
        // item where it was.
        if (tag == "item/toy1" && target == "obj_toybox")
        {
            useToy1();
        }
        else if (tag == "item/toy2" && target == "obj_toybox")
        {
            useToy2();
        }
        else if (tag == "item/huutou" && target == "obj_chabudai")
        {
            useHuutou();
        }
        else if (tag == "item/hasami" && target == "obj_huutou_set")
        {
            useHasami();
        }
        else if (tag == "item/boy" && target == "obj_ba")
        {
            useBoy();
        }
        else if (tag == "item/ehonset" && target == "obj_ba")
        {
            useEhonSet();
        }
        else if (tag == "item/kagi2" && target == "obj_door")
        {
            useKey();
        }
        else if (tag == "item/ehon4" && target == "obj_ba")
        {
            useEhon4();
        }

    }
}

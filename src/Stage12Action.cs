/*
 * Runs another puzzle page. Three yajirusi pickups merge into yajirusi4 in Update. Dropping
 * yajirusi4 on one of three set targets arms the matching hikido. The first tap on an armed hikido
 * slides its musume out over one second, and the second tap ends the page. For hikido2 the second
 * tap runs the clear sequence; for hikido1 and hikido3 it calls doGameOver with 17 or 18. Each use
 * deletes yajirusi4, and its parts are already gone, so nothing here lets a second hikido be
 * armed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage12Action : MonoBehaviour
{
	// 画像オブジェクト等
	[SerializeField]
	private GameObject obj_yajirusiL;
	[SerializeField]
	private GameObject obj_yajirusiC;
	[SerializeField]
	private GameObject obj_yajirusiR;
	[SerializeField]
	private GameObject obj_hikido1;
	[SerializeField]
	private GameObject obj_hikido2;
	[SerializeField]
	private GameObject obj_hikido3;
	[SerializeField]
	private GameObject obj_yajirusi_set1;
	[SerializeField]
	private GameObject obj_yajirusi_set2;
	[SerializeField]
	private GameObject obj_yajirusi_set3;
	[SerializeField]
	private GameObject obj_ijiwaruji;
	[SerializeField]
	private GameObject obj_turuji;
	[SerializeField]
	private GameObject obj_musume1;
	[SerializeField]
	private GameObject obj_musume2;
	[SerializeField]
	private GameObject obj_musume3;
	[SerializeField]
	private GameObject target_musume1;
	[SerializeField]
	private GameObject target_musume2;
	[SerializeField]
	private GameObject target_musume3;
	[SerializeField]
	private GameObject clearEffect;
	[SerializeField]
	private ImageData _imageData;
	// 条件関連
	bool cond_IsYajirusiSet1 = false;
	bool cond_IsYajirusiSet2 = false;
	bool cond_IsYajirusiSet3 = false;
	/// <summary>
	/// Each cond_OpenHikido flag is set only in the tween's completion callback, so it stays false
	/// during the one-second slide.
	/// </summary>
	bool cond_OpenHikido1 = false;
	bool cond_OpenHikido2 = false;
	bool cond_OpenHikido3 = false;


    /// <summary>
    /// Found by the MaskWindow tag in Awake rather than assigned in the inspector.
    /// </summary>
    private MaskedWindow gameOverMask;

	//アイテム自体のマネージャー
	[SerializeField]
	private ItemManager itemManager;

	//クリア画面表示用マネージャー
	private ClearManager clearManager;
	//ゲームオーバー画面表示用マネージャー
	private GameOverManager gameOverManager;

//次のページへ移動用スナップスクロール
	private SnapScrollRect snapScroll;  

    public void Awake()
    {
      // Creates the BGM manager when none exists, so OnEnable can play music. The next line uses
      // Instance right after AddComponent, so it relies on the component setting Instance as it is
      // added.
      if (BgmManager.Instance == null)
		{
			var manager = new GameObject("BgmManager");
			manager.AddComponent<BgmManager>();
            BgmManager.Instance.DebugMode = false;
		}

		if (StageManager.Instance == null)
		{
			var manager = new GameObject("StageManager");
			manager.AddComponent<StageManager>();
		}

		//Managerタグからクリア画面表示用とゲームオーバー用のゲームオブジェクトを取得
		GameObject manageObj = GameObject.FindGameObjectWithTag("Manager");
		
		// Each lookup runs only while its field is null. A missing Manager-tagged object makes
		// manageObj null and these calls throw.
		if(clearManager == null){
			clearManager = manageObj.GetComponent<ClearManager>();
		}

		if(gameOverManager == null){
			gameOverManager = manageObj.GetComponent<GameOverManager>();
		}

		if(gameOverMask == null){
        	gameOverMask = GameObject.FindGameObjectWithTag("MaskWindow").GetComponent<MaskedWindow>();
		}

      	//次のページへ移動するスナップスクロールのコンポーネントを取得
      	if(snapScroll == null){
        snapScroll = GameObject.FindGameObjectWithTag("snapScroll").GetComponent<SnapScrollRect>();
      	}
    }

  	void OnDisable()
    {
    }

    void OnEnable()
    {
		BgmManager.Instance.Play("BGM_tsuru", true);
        //アイテム使用アクションを追加
        GameObject managerObj = GameObject.FindGameObjectWithTag("Manager");
        // Registers ItemUseAction, which is how yajirusi4 drops reach this page.
        if(managerObj != null) {
          managerObj.GetComponent<ActionManager>().AddAction(ItemUseAction);
        }
    }

		/// <summary>
		/// The right arrow grants yajirusi1, the left grants yajirusi2 and the center grants
		/// yajirusi3. Each handler hides its object so it can be taken only once.
		/// </summary>
		public void OnTapYajirusiR()
	{
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		//アイテム獲得時押すとアイテムが消える
		obj_yajirusiR.SetActive(false);

		//アイテム配列に取得アイテムを追加してポップアップ表示
		itemManager.OnTappedItem("item/yajirusi1");
		itemManager.getItemPopup("m117_ yajirusi1_pop");

	}
	public void OnTapYajirusiL()
	{
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		//アイテム獲得時押すとアイテムが消える
		obj_yajirusiL.SetActive(false);

		//アイテム配列に取得アイテムを追加してポップアップ表示
		itemManager.OnTappedItem("item/yajirusi2");
		itemManager.getItemPopup("m118_ yajirusi2_pop");

	}
	public void OnTapYajirusiC()
	{
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		//アイテム獲得時押すとアイテムが消える
		obj_yajirusiC.SetActive(false);

		//アイテム配列に取得アイテムを追加してポップアップ表示
		itemManager.OnTappedItem("item/yajirusi3");
		itemManager.getItemPopup("m119_yajirusi3_pop");

	}
	
	bool CheckOwnAllYajirusi()
	{
		// All three must be held; any two return false.
		if(itemManager.CheckItem("item/yajirusi1") && itemManager.CheckItem("item/yajirusi2") && itemManager.CheckItem("item/yajirusi3")) {
			return true;
		}
		return false;
	}
	void Update()
	{
		// Polls each frame. Example: the frame after the third arrow is picked up, yajirusi4 is
		// absent and all parts are present, so GetYajirusi4 runs. It deletes the parts, and later
		// frames find CheckOwnAllYajirusi false.
		if(!itemManager.CheckItem("item/yajirusi4") && CheckOwnAllYajirusi()) {
			GetYajirusi4();
		}
	}
	//矢印３つ所持で発生するイベント
	private void GetYajirusi4()
	{
        // Replaces the three arrows with yajirusi4. No Hide call is made here.
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		itemManager.deleteItem("item/yajirusi1");
		itemManager.deleteItem("item/yajirusi2");
		itemManager.deleteItem("item/yajirusi3");

		//アイテム配列に取得アイテムを追加してポップアップ表示
		itemManager.OnTappedItem("item/yajirusi4");
		itemManager.getItemPopup("m120_ yajirusi4_pop");

	}
	public void OnTapHikido1()
	{
		// Taps are ignored until useYajirusi1 has armed this door.
		if(cond_IsYajirusiSet1) {
			if(!cond_OpenHikido1) {
                gameOverMask.Show();
				SoundControl.Instance.playSE("s_musume");
				obj_musume1.SetActive(true);
				// Slides only the x position to the target's local x over one second. On
				// completion it marks the door open, stops the sound effect and hides the mask.
				LeanTween.moveLocalX(obj_musume1, target_musume1.transform.localPosition.x, 1f).setOnComplete(() => {
					cond_OpenHikido1 = true;
					SoundControl.Instance.StopSE();
        			gameOverMask.Hide();
				});
			}
			//一度開けた後ひきどをタップした場合
			else {
                // Second tap: swaps the door sprite and calls doGameOver(17) after one second. The
                // mask is left shown.
                gameOverMask.Show();
				SoundControl.Instance.playSE("s_osiire_b");
				obj_hikido1.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m123_hikido3");
				CoroutineUtils.CallWaitForSeconds(1f, (() => {
					gameOverManager.doGameOver(17);
				}));
			}
		}
	}
	public void OnTapHikido2()
	{
		// The only door that leads to clear.
		if(cond_IsYajirusiSet2) {
			if(!cond_OpenHikido2) {
                gameOverMask.Show();
				SoundControl.Instance.playSE("s_musume");
				obj_musume2.SetActive(true);
				LeanTween.moveLocalX(obj_musume2, target_musume2.transform.localPosition.x, 1f).setOnComplete(() => {
					cond_OpenHikido2 = true;
					SoundControl.Instance.StopSE();
        			gameOverMask.Hide();
				});
			}
			//一度開けた後ひきどをタップした場合
			else if(!clearEffect.activeSelf) {
                gameOverMask.Show();
				SoundControl.Instance.playSE("s_osiire_b");
				obj_hikido2.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m122 _hikido2");
				obj_turuji.SetActive(true);
				// Timeline from the tap: the correct-answer sound at 1 second, then at 2 seconds
				// the appearance sound and showClearMark, which hides the mask.
				CoroutineUtils.CallWaitForSeconds(1f, (() => {
					SoundControl.Instance.playSE("s_seikai");
				}));
				CoroutineUtils.CallWaitForSeconds(2f, (() => {
					SoundControl.Instance.playSE("s_cl_appearance");
				}));
				CoroutineUtils.CallWaitForSeconds(2f, (() => {
					showClearMark();
				}));
			}
		}
	}
	public void OnTapHikido3()
	{
		// Same flow as hikido1, but a second tap also shows obj_ijiwaruji and calls
		// doGameOver(18).
		if(cond_IsYajirusiSet3) {
			if(!cond_OpenHikido3) {
                gameOverMask.Show();
				SoundControl.Instance.playSE("s_musume");
				obj_musume3.SetActive(true);
				LeanTween.moveLocalX(obj_musume3, target_musume3.transform.localPosition.x, 1f).setOnComplete(() => {
					cond_OpenHikido3 = true;
					SoundControl.Instance.StopSE();
        			gameOverMask.Hide();
				});
				//一度開けた後ひきどをタップした場合
			} else {
                gameOverMask.Show();
				SoundControl.Instance.playSE("s_osiire_b");
				obj_hikido3.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m122 _hikido2");
				obj_ijiwaruji.SetActive(true);
				CoroutineUtils.CallWaitForSeconds(1f, (() => {
					gameOverManager.doGameOver(18);
				}));
			}
		}
	}

	/// <summary>
	/// Plays the mark sound, then calls doClear with 12 twice after 1.5 seconds.
	/// </summary>
	public void OnTapClear()
	{
		SoundControl.Instance.playSE("s_cl_mark");
		CoroutineUtils.CallWaitForSeconds(1.5f, (() => {
			clearManager.doClear(12,12);
		}));
	}
	private void showClearMark()
	{
        gameOverMask.Hide();
		clearEffect.SetActive(true);
	}







	/*----------------アイテム処理--------------------*/

	//引き戸1に矢印を使った時の処理
	private void useYajirusi1()
	{
        gameOverMask.Show();
		SoundControl.Instance.playSE("s_put");
		itemManager.deleteItem("item/yajirusi4");
		obj_yajirusi_set1.SetActive(true);
		cond_IsYajirusiSet1 = true;
		// Turning on raycastTarget lets the door's Image receive pointer hits, so its tap handler
		// can fire only after the arrow is placed.
		obj_hikido1.GetComponent<Image>().raycastTarget = true;
        gameOverMask.Hide();
	}
	//引き戸2に矢印を使った時の処理
	private void useYajirusi2()
	{
        gameOverMask.Show();
		SoundControl.Instance.playSE("s_put");
		itemManager.deleteItem("item/yajirusi4");
		obj_yajirusi_set2.SetActive(true);
		cond_IsYajirusiSet2 = true;
		obj_hikido2.GetComponent<Image>().raycastTarget = true;
        gameOverMask.Hide();
	}
	//引き戸3に矢印を使った時の処理
	private void useYajirusi3()
	{
        gameOverMask.Show();
		SoundControl.Instance.playSE("s_put");
		itemManager.deleteItem("item/yajirusi4");
		obj_yajirusi_set3.SetActive(true);
		// Same steps as useYajirusi1 and useYajirusi2; here the flag and raycastTarget are set in
		// the other order, which changes nothing because both happen before Hide.
		obj_hikido3.GetComponent<Image>().raycastTarget = true;
		cond_IsYajirusiSet3 = true;
        gameOverMask.Hide();
	}



	public void ItemUseAction(string self, string target, string tag, string targetTag,GameObject targetObj)
	{
		// Dispatches on the item first, then on which of the three set targets it was dropped on;
		// any other target is ignored.
		if(tag == "item/yajirusi4")
		{
			if(target == "target_yajirusi_set1")
			{
				useYajirusi1();
			}
			else if(target == "target_yajirusi_set2")
			{
				useYajirusi2();
			}
			else if(target == "target_yajirusi_set3")
			{
				useYajirusi3();
			}
		}

	}




}

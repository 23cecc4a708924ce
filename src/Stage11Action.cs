/*
 * Runs one puzzle page. Tap handlers collect items into the ItemManager, and Update merges hon1
 * and hon2 into hon3. ItemUseAction is registered with the ActionManager on enable and routes each
 * item drop to a use method. Three flags carry progress between handlers: the book must be opened
 * before either tubo does anything, and the stick must be applied to the witch before tapping her
 * starts the clear sequence. Most steps call gameOverMask.Show first, and those that finish on the
 * spot call Hide at the end. Awake must run before any handler, since it resolves the managers and
 * the mask they use.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage11Action : MonoBehaviour
{
	// 画像オブジェクト等
	[SerializeField]
	private GameObject obj_eda;
	[SerializeField]
	private GameObject obj_tubo1;
	[SerializeField]
	private GameObject obj_tubo2;
	[SerializeField]
	private GameObject obj_hon1;
	[SerializeField]
	private GameObject obj_hon2;
	[SerializeField]
	private GameObject obj_star;
	[SerializeField]
	private GameObject obj_hon_set;
	[SerializeField]
	private GameObject obj_witch_ok;
	[SerializeField]
	private GameObject obj_witch_ng;
	[SerializeField]
	private GameObject obj_kirakira;
	[SerializeField]
	private GameObject obj_turu;
	[SerializeField]
	private GameObject clearEffect;
	[SerializeField]
	private ImageData _imageData;
	// 条件関連
	bool cond_IsBookOpen = false;
	/// <summary>
	/// Set by useStick; OnTapWitch ignores taps until it is true.
	/// </summary>
	bool cond_SetStick = false;
	/// <summary>
	/// Makes the witch sequence in OnTapWitch run at most once.
	/// </summary>
	bool cond_IsTuruChanged = false;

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
      // Creates the BGM manager when none exists, so the Play call in OnEnable has an instance.
      // The next line reads Instance straight after AddComponent, so it relies on the new
      // component setting Instance as it is added.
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
		
		// Each lookup runs only while its field is still null. If no object carries the Manager
		// tag, manageObj is null and these GetComponent calls throw.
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
		// Unlike Awake, this lookup checks for a missing Manager object before registering the
		// item-use callback.
		BgmManager.Instance.Play("BGM_tsuru", true);
        //アイテム使用アクションを追加
        GameObject managerObj = GameObject.FindGameObjectWithTag("Manager");
        if(managerObj != null) {
          managerObj.GetComponent<ActionManager>().AddAction(ItemUseAction);
        }
    }

    /// <summary>
    /// Pickup pattern shared by the OnTap item handlers: show the mask, play the get sound, hide
    /// the scene object so it cannot be tapped twice, add the item, then show its popup.
    /// </summary>
    public void OnTapEda()
	{
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		//アイテム獲得時押すとアイテムが消える
		obj_eda.SetActive(false);

		//アイテム配列に取得アイテムを追加してポップアップ表示
		itemManager.OnTappedItem("item/eda2");
		itemManager.getItemPopup("m115_eda2_pop");

	}
	public void OnTapTubo1()
	{
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		//アイテム獲得時押すとアイテムが消える
		obj_tubo1.SetActive(false);

		//アイテム配列に取得アイテムを追加してポップアップ表示
		itemManager.OnTappedItem("item/magicaltubo1");
		itemManager.getItemPopup("m108_mahounotubo1_pop");

	}
	public void OnTapTubo2()
	{
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		obj_tubo2.SetActive(false);
		itemManager.OnTappedItem("item/magicaltubo2");
		itemManager.getItemPopup("m109_mahounotubo2_pop");

	}
	public void OnTapHon1()
	{
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		obj_hon1.SetActive(false);
		itemManager.OnTappedItem("item/hon1");
		itemManager.getItemPopup("m111_hon1_pop");

	}
	public void OnTapHon2()
	{
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		obj_hon2.SetActive(false);
		itemManager.OnTappedItem("item/hon2");
		itemManager.getItemPopup("m112_hon2_pop");

	}
	//本1と本2を所持すると発生するイベント
	private void GetHon3()
	{
        // Swaps the two book parts for hon3. Update calls this, and after it runs both parts are
        // gone, so the merge cannot repeat even after hon3 is later used up.
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		itemManager.deleteItem("item/hon1");
		itemManager.deleteItem("item/hon2");

		//アイテム配列に取得アイテムを追加してポップアップ表示
		itemManager.OnTappedItem("item/hon3");
		itemManager.getItemPopup("m113-1_hon3_pop");

	}
	/// <summary>
	/// Only the first tap does anything: it sets the flag and swaps obj_hon_set to the open-book
	/// sprite. SetNativeSize resizes the Image to the new sprite.
	/// </summary>
	public void OnTapHon3()
	{
		//まだ本の紙が開かれていないとき
		if(!cond_IsBookOpen) {
            gameOverMask.Show();
			cond_IsBookOpen = true;
			SoundControl.Instance.playSE("s_book_open");
			obj_hon_set.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m113-2_hon4");
			obj_hon_set.GetComponent<Image>().SetNativeSize();
            gameOverMask.Hide();
		}
	}
	//本1と本2が所持されているかどうか判定
	bool CheckOwnAllHon()
	{
		// Both parts must be held at once; one alone returns false.
		if(itemManager.CheckItem("item/hon1") && itemManager.CheckItem("item/hon2")) {
			return true;
		}
		return false;
	}
	void Update()
	{
		// Polls every frame. Example: holding hon1 and hon2 but not hon3 calls GetHon3 once. On
		// the next frame CheckOwnAllHon is false, because both parts were deleted.
		if(!itemManager.CheckItem("item/hon3") && CheckOwnAllHon()) {
			GetHon3();
		}
	}
	public void OnTapWitch()
	{
		// Every delay below is passed at the moment of the tap. The sprite alternates every 0.3
		// seconds, turu at 0.3, 0.9 and 1.5 and musume at 0.6, 1.2 and 1.8, so it ends on musume.
		// The appearance sound plays at 2.8 and the clear mark shows at 3.5, where the mask is
		// hidden again.
		if(cond_SetStick && !cond_IsTuruChanged) {
            gameOverMask.Show();
			cond_IsTuruChanged = true;
			SoundControl.Instance.playSE("s_magic_stick");
			obj_kirakira.SetActive(true);
			CoroutineUtils.CallWaitForSeconds(0.3f, (() => {
				showTuru();
			}));
			CoroutineUtils.CallWaitForSeconds(0.6f, (() => {
                showMusume();
			}));

			CoroutineUtils.CallWaitForSeconds(0.9f, (() => {
                showTuru();
			}));
			CoroutineUtils.CallWaitForSeconds(1.2f, (() => {
                showMusume();
			}));

			CoroutineUtils.CallWaitForSeconds(1.5f, (() => {
                showTuru();
			}));
			CoroutineUtils.CallWaitForSeconds(1.8f, (() => {
                showMusume();
			}));
			CoroutineUtils.CallWaitForSeconds(2.8f, (() => {
				SoundControl.Instance.playSE("s_cl_appearance");
			}));
			CoroutineUtils.CallWaitForSeconds(3.5f, (() => {
				showClearMark();
			}));
		}
	}
	private void showTuru()
	{
		obj_turu.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c33_turu5");
		obj_turu.GetComponent<Image>().SetNativeSize();
	}
	private void showMusume()
	{
		obj_turu.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c46_musume1");
		obj_turu.GetComponent<Image>().SetNativeSize();
	}
	
	/// <summary>
	/// Plays the mark sound, then calls doClear with 11 twice after 1.5 seconds.
	/// </summary>
	public void OnTapClear()
	{
		SoundControl.Instance.playSE("s_cl_mark");
		CoroutineUtils.CallWaitForSeconds(1.5f, (() => {
			clearManager.doClear(11,11);
		}));
	}
	/// <summary>
	/// Ends the masked witch sequence by hiding the mask and showing clearEffect.
	/// </summary>
	private void showClearMark()
	{
        gameOverMask.Hide();
		clearEffect.SetActive(true);
	}







	/*----------------アイテム処理--------------------*/

	//星に枝を使った時の処理
	private void useEda()
	{
        // Removes the star and trades eda2 for magicalstick. No Hide call is made here.
        gameOverMask.Show();
		SoundControl.Instance.playSE("s_witch");
		obj_star.SetActive(false);
		itemManager.deleteItem("item/eda2");
		itemManager.OnTappedItem("item/magicalstick");
		itemManager.getItemPopup("m114_mahoustik_pop");
	}
	private void useHon3()
	{
        // Puts the book at obj_hon_set, which OnTapHon3 then opens on tap.
        gameOverMask.Show();
		SoundControl.Instance.playSE("s_put");
		itemManager.deleteItem("item/hon3");
		obj_hon_set.SetActive(true);
        gameOverMask.Hide();
	}
	private void useTubo1()
	{
		// Ignored until the book is open. Showing obj_witch_ok also blocks useTubo2 from then on.
		if(cond_IsBookOpen) {
            gameOverMask.Show();
			SoundControl.Instance.playSE("s_witch");
			itemManager.deleteItem("item/magicaltubo1");
			obj_witch_ok.SetActive(true);
            gameOverMask.Hide();
		}
	}
	private void useTubo2()
	{
		// Acts only when the book is open and tubo1 has not already produced obj_witch_ok. It
		// shows obj_witch_ng and calls doGameOver(16) one second later.
		if(cond_IsBookOpen && !obj_witch_ok.activeSelf) {
            gameOverMask.Show();
			SoundControl.Instance.playSE("s_pon");
			itemManager.deleteItem("item/magicaltubo2");
			obj_witch_ng.SetActive(true);
			CoroutineUtils.CallWaitForSeconds(1f, (() => {
				gameOverManager.doGameOver(16);
			}));
            gameOverMask.Hide();
		}
	}
	private void useStick()
	{
        // Swaps the witch sprite and sets cond_SetStick, which arms OnTapWitch.
        gameOverMask.Show();
		SoundControl.Instance.playSE("s_witch");
		itemManager.deleteItem("item/magicalstick");
		obj_witch_ok.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c50_witch2");
		obj_witch_ok.GetComponent<Image>().SetNativeSize();
		cond_SetStick = true;
        gameOverMask.Hide();
	}



	public void ItemUseAction(string self, string target, string tag, string targetTag,GameObject targetObj)
	{
		// Only tag and target are read. The first matching pair wins, and unlisted pairs are
		// ignored; for example, magicaltubo1 dropped on obj_witch_ok does nothing.
		if(tag == "item/eda2" && target == "obj_hosi32")
		{
			useEda();
		}
		else if(tag == "item/hon3" && target == "hon_set_area")
		{
			useHon3();
		}
		else if(tag == "item/magicaltubo1" && target == "hon_set_area")
		{
			useTubo1();
		}
		else if(tag == "item/magicaltubo2" && target == "hon_set_area")
		{
			useTubo2();
		}
		else if(tag == "item/magicalstick" && target == "obj_witch_ok")
		{
			useStick();
		}

	}




}

/*
 * Runs a third puzzle page. Tapping tudura toggles it open or closed and shows kanaduti while it
 * is open and not yet held. Using kanaduti on target_kanaduti reveals ana and neji. Using neji on
 * obj_hataori completes the machine and shows the clear mark two seconds later. Tapping musume
 * always leads to game over, and so does tapping hataori before neji is used.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage13Action : MonoBehaviour
{
	// 画像オブジェクト等
	[SerializeField]
	private GameObject obj_tudura;
	[SerializeField]
	private GameObject obj_kanaduti;
	[SerializeField]
	private GameObject obj_ana;
	[SerializeField]
	private GameObject obj_neji;
	[SerializeField]
	private GameObject obj_musume;
	[SerializeField]
	private GameObject obj_hataori;
	[SerializeField]
	private GameObject clearEffect;
	[SerializeField]
	private ImageData _imageData;
	// 条件関連
	bool cond_IsOpenTudura = false;
	/// <summary>
	/// Set by useNeji. It turns off OnTapHataori's game over and stops useNeji from running twice.
	/// </summary>
	bool cond_IsUseNeji = false;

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
      // Creates the BGM manager if absent. The next line reads Instance right after AddComponent,
      // relying on the component setting it as it is added.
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
		
		// Lookups run only while the fields are null; without a Manager-tagged object these calls
		// throw.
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
        // Registers ItemUseAction so drops of kanaduti and neji reach this page.
        if(managerObj != null) {
          managerObj.GetComponent<ActionManager>().AddAction(ItemUseAction);
        }
    }
	public void OnTapTudura()
	{
		SoundControl.Instance.playSE("s_open");
		// ToggleStatus takes the flag by reference and changes it in place. The sprite is then
		// chosen between the two tudura images by the new value.
		CondUtil.ToggleStatus(ref cond_IsOpenTudura);
		obj_tudura.GetComponent<Image>().sprite = CondUtil.GetImage(cond_IsOpenTudura, _imageData.GetObjectSprite("m18_tudura2"), _imageData.GetObjectSprite("m17_tudura1"));
		// Example: opening shows kanaduti only if it is not yet held. Opening after pickup leaves
		// it hidden, and closing always hides it.
		if(cond_IsOpenTudura && !itemManager.CheckItem("item/kanaduti")) {
			obj_kanaduti.SetActive(true);
		}
		else if(!cond_IsOpenTudura) {
			obj_kanaduti.SetActive(false);
		}
	}
	public void OnTapKanaduti()
	{
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		//アイテム獲得時押すとアイテムが消える
		obj_kanaduti.SetActive(false);

		//アイテム配列に取得アイテムを追加してポップアップ表示
		itemManager.OnTappedItem("item/kanaduti");
		itemManager.getItemPopup("m31_kanaduti_pop");

	}
	public void OnTapNeji()
	{
        gameOverMask.Show();
		//取得する効果音
		SoundControl.Instance.playSE("s_get");
		//アイテム獲得時押すとアイテムが消える
		obj_neji.SetActive(false);

		//アイテム配列に取得アイテムを追加してポップアップ表示
		itemManager.OnTappedItem("item/neji");
		itemManager.getItemPopup("m126_neji_pop");

	}
	public void OnTapMusume()
	{
        // No condition guards this tap: musume's sprite changes and doGameOver(19) is called one
        // second later.
        gameOverMask.Show();
		SoundControl.Instance.playSE("s_pon");
		obj_musume.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c34_turu6");
		obj_musume.GetComponent<Image>().SetNativeSize();
		CoroutineUtils.CallWaitForSeconds(1f, (() => {
			gameOverManager.doGameOver(19);
		}));
	}
	public void OnTapHataori()
	{
		// Before neji is used, a tap swaps the sprite and calls doGameOver(20) after one second.
		// After neji is used, taps do nothing.
		if(!cond_IsUseNeji) {
            gameOverMask.Show();
			SoundControl.Instance.playSE("s_hataori");
			obj_hataori.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m125_hataoriki2");
			obj_hataori.GetComponent<Image>().SetNativeSize();
			CoroutineUtils.CallWaitForSeconds(1f, (() => {
				gameOverManager.doGameOver(20);
			}));
		}
	}
	public void OnTapClear()
	{
		SoundControl.Instance.playSE("s_cl_mark");
		CoroutineUtils.CallWaitForSeconds(1.5f, (() => {
			clearManager.doClear(13,13);
		}));
	}
	private void showClearMark()
	{
        gameOverMask.Hide();
		clearEffect.SetActive(true);
	}







	/*----------------アイテム処理--------------------*/

	//金槌を使った時の処理
	private void useKanaduti()
	{
		// Runs only while obj_ana is hidden, so it acts once. It also reveals obj_neji for pickup
		// and leaves kanaduti in the item list.
		if(!obj_ana.activeSelf) {
            gameOverMask.Show();
			SoundControl.Instance.playSE("s_ana");
			obj_ana.SetActive(true);
			obj_neji.SetActive(true);
            gameOverMask.Hide();
		}
	}
	private void useNeji()
	{
		// Swaps the hataori sprite and sets the flag at once. It plays the completion sound at 1
		// second and calls showClearMark at 2 seconds, which hides the mask.
		if(!cond_IsUseNeji) {
            gameOverMask.Show();
			SoundControl.Instance.playSE("s_put");
			itemManager.deleteItem("item/neji");
			CoroutineUtils.CallWaitForSeconds(1f, (() => {
				SoundControl.Instance.playSE("s_kansei");
			}));
			obj_hataori.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m124-2_hataoriki1");
			cond_IsUseNeji = true;
			CoroutineUtils.CallWaitForSeconds(2f, (() => {
				showClearMark();
			}));
		}
	}




	public void ItemUseAction(string self, string target, string tag, string targetTag,GameObject targetObj)
	{
		// Only tag and target are compared; unmatched pairs are ignored.
		if(tag == "item/kanaduti" && target == "target_kanaduti")
		{
			useKanaduti();
		}
		else if(tag == "item/neji" && target == "obj_hataori")
		{
			useNeji();
		}
	}

}

/*
 * Drives the item collection screen. On Awake each item window is shown only if its item is owned,
 * using a PlayerPrefs flag keyed by the item's locale-specific file name, and a footer banner ad
 * is shown. Tapping an item fills a popup with the localized sprite, name, detail and fonts, and
 * hideItemPop closes it. onTapHome hides the banners and returns to the title scene after a short
 * delay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

using static Const;

public class ItemLibraryManager : MonoBehaviour {

	private ADManager admobManager;

	[SerializeField]
	private GameObject itemPopPanel;
	[SerializeField]
	private GameObject itemPopupImage;
	[SerializeField]
	private Text itemName;
	[SerializeField]
	private Text itemDetail;

	[SerializeField]
	private GameObject dummyPane;

	//アイテムコレクションの各ウィンドウ
	[SerializeField]
	private GameObject[] itemWindows;

	void Awake(){
		itemPopPanel.SetActive (false);

		//アイテム取得状態の反映
		for (int i = 0; i < itemWindows.Length; ++i) {
			// Null slots in the serialized array are skipped, and the array index is used as the
			// item ID.
			if (itemWindows [i] != null) {
				if (checkItemOwnStatus (i)) {
					itemWindows [i].SetActive (true);
				} else {
					itemWindows [i].SetActive (false);
				}
			}
		}
		SingletonMonoBehaviour<ADManager>.Instance.showBannerAdFooter();
	}
		
	//アイテムがタップされた時のwindowの制御
	public void onTapItem(int itemID){
		// Shown together with the popup and hidden with it again in hideItemPop.
		dummyPane.SetActive (true);

		SoundControl.Instance.playSE ("s_get",false);
		//表示するキャラクター画像をアイテムIDから算出して取り込み
		if (LocalizeUtil.Instance.isChineseTW()) {
			// ItemDicToName is indexed one past the ID, while ItemName and ItemDetail use the ID
			// itself: item 0 reads ItemDicToName[1] and ItemName[0].
			string fileName = ConstZh_TW.ItemDicToName [itemID + 1];
			// The sprite is loaded from a Resources folder, using Item/ plus the file name as the
			// asset path.
			itemPopupImage.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Item/" + fileName);
			itemName.text = ConstZh_TW.ItemName [itemID];
			itemName.font = LocalizeUtil.Instance.getItemTitleFont ();
			itemDetail.text = ConstZh_TW.ItemDetail [itemID];
			itemDetail.font = LocalizeUtil.Instance.getItemTextFont ();
			itemDetail.fontSize = LocalizeUtil.Instance.getItemDetailFontSize ();
		} else if (LocalizeUtil.Instance.isChineseCH()) {
			string fileName = ConstZh_CN.ItemDicToName [itemID + 1];
			itemPopupImage.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Item/" + fileName);
			itemName.text = ConstZh_CN.ItemName [itemID];
			itemName.font = LocalizeUtil.Instance.getItemTitleFont ();
			itemDetail.text = ConstZh_CN.ItemDetail [itemID];
			itemDetail.font = LocalizeUtil.Instance.getItemTextFont ();
			itemDetail.fontSize = LocalizeUtil.Instance.getItemDetailFontSize ();
		} else if (LocalizeUtil.Instance.isKorea()) {
			string fileName = ConstKo.ItemDicToName [itemID + 1];
			itemPopupImage.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Item/" + fileName);
			itemName.text = ConstKo.ItemName [itemID];
			itemName.font = LocalizeUtil.Instance.getItemTitleFont ();
			itemDetail.text = ConstKo.ItemDetail [itemID];
			itemDetail.font = LocalizeUtil.Instance.getItemTextFont ();
			itemDetail.fontSize = LocalizeUtil.Instance.getItemDetailFontSize ();
		} else if (LocalizeUtil.Instance.isEnglish()) {
			string fileName = ConstEn.ItemDicToName [itemID + 1];
			itemPopupImage.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Item/" + fileName);
			itemName.text = ConstEn.ItemName [itemID];
			itemName.font = LocalizeUtil.Instance.getItemTitleFont ();
			itemDetail.text = ConstEn.ItemDetail [itemID];
			itemDetail.font = LocalizeUtil.Instance.getItemTextFont ();
			itemDetail.fontSize = LocalizeUtil.Instance.getItemDetailFontSize ();
		} else{
			string fileName = Const.ItemDicToName [itemID + 1];
			itemPopupImage.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Item/" + fileName);
			itemName.text = Const.ItemName [itemID];
			itemName.font = LocalizeUtil.Instance.getItemTitleFont ();
			itemDetail.text = Const.ItemDetail [itemID];
			itemDetail.font = LocalizeUtil.Instance.getItemTextFont ();
			itemDetail.fontSize = LocalizeUtil.Instance.getItemDetailFontSize ();
		}
		itemPopPanel.SetActive (true);
	}
		
	//メニューに戻るボタンを押した時のメソッド
	public void onTapHome(){
		//ドラマ側BannerADの削除
		SingletonMonoBehaviour<ADManager>.Instance.hideBannerADs();
		StartCoroutine (LoadScene ("title"));
	}

	//シーン遷移用のやつ
	public IEnumerator LoadScene (string sceneName) {
		// WaitForSeconds counts scaled game time, so the scene switches after 0.1 s of game time.
		yield return new WaitForSeconds (0.1f);
		SceneManager.LoadScene (sceneName);
	}

	//アイテム取得数をロードするメソッド
	public int getItemCount(){
		// Returns 0 when the key has never been saved.
		return PlayerPrefs.GetInt ("ITEM_COUNT", 0);
	}

	//アイテムが取得済みかチェック　取得済みのみtrueで返却
	public bool checkItemOwnStatus( int itemID ){
		// Starts from the default table and overrides it per locale, matching the branches in
		// onTapItem.
		string fileName = Const.ItemDicToName [itemID + 1];
		//中国v1対応
		if (LocalizeUtil.Instance.isChineseTW()) {
			fileName = ConstZh_TW.ItemDicToName [itemID + 1];
		} else if (LocalizeUtil.Instance.isChineseCH()) {
			fileName = ConstZh_CN.ItemDicToName [itemID + 1];
		}//中国v2対応
		else if (LocalizeUtil.Instance.isKorea()) {
			fileName = ConstKo.ItemDicToName [itemID + 1];
		}//各言語対応
		else if (LocalizeUtil.Instance.isEnglish()) {
			fileName = ConstEn.ItemDicToName [itemID + 1];
		}
		// Any nonzero stored value counts as owned, and a missing key reads as 0, which means not
		// owned.
		int status = PlayerPrefs.GetInt ("ITEM_OWN_"+fileName, 0);
		if (status == 0) {
			return false;
		}
		return true;
	}

	//アイテムウィンドウを閉じるボタン用
	public void hideItemPop(){
		itemPopPanel.SetActive (false);
		dummyPane.SetActive (false);
	}
}

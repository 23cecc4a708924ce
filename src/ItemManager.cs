/*
 * The item bar. Each held item is an object under the bar whose tag is the item tag, with an
 * ItemUseCheck (so a drop reaches ActionManager) and the item's image. Also shows the item
 * popup and records in PlayerPrefs which items the player has ever owned.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemManager : MonoBehaviour
{
    [SerializeField] private GameObject itemBar;           // アイテムを並べる親
    [SerializeField] private GameObject itemPopup;         // 取得ポップアップ
    [SerializeField] private GameObject itemPopupImage;    // ポップアップの画像
    [SerializeField] private GameObject btnItemPopupClose; // ポップアップを閉じるボタン
    [SerializeField] private float slotWidth = 150f;       // スロットの間隔

    // 所持アイテム（バーの並び順）
    private List<GameObject> items = new List<GameObject>();

    void Awake()
    {
        // Registered once in Awake, so btnItemPopupClose must be set in the inspector before the
        // popup can ever be closed.
        btnItemPopupClose.GetComponent<Button>().onClick.AddListener(OnTapCloseItemPopup);
    }

    // アイテムをバーに追加
    public void OnTappedItem(string tag)
    {
        GameObject item = new GameObject(tag);
        // CheckItem and both delete methods match on the tag, not the name; Unity only accepts a
        // tag defined in the project.
        item.tag = tag;
        item.transform.SetParent(itemBar.transform, false);
        item.AddComponent<Image>().sprite = Resources.Load<Sprite>(Const.POP_ITEM_IMAGE_PATH + Const.TagToImageDic[tag]);
        item.AddComponent<ItemUseCheck>();
        items.Add(item);
        ResetAllItemPos();
    }

    // 取得ポップアップを表示して取得を記録
    public void getItemPopup(string popName)
    {
        itemPopupImage.GetComponent<Image>().sprite = Resources.Load<Sprite>(Const.POP_ITEM_IMAGE_PATH + popName);
        itemPopup.SetActive(true);
        // Recorded under the image name; getItemNonPop maps a tag to that same name, so one item
        // counts once whichever path records it.
        recordItem(popName);
    }

    // ポップアップなしで取得を記録
    public void getItemNonPop(string tag)
    {
        recordItem(Const.TagToImageDic[tag]);
    }

    // ポップアップを閉じる（ステージが出したマスクも消す）
    public void OnTapCloseItemPopup()
    {
        SoundControl.Instance.playSE("s_button", false);
        itemPopup.SetActive(false);
        // Needs an active object tagged MaskWindow that carries a MaskedWindow.
        GameObject.FindGameObjectWithTag("MaskWindow").GetComponent<MaskedWindow>().Hide();
    }

    // そのタグのアイテムを持っているか
    public bool CheckItem(string tag)
    {
        foreach (GameObject item in items)
        {
            if (item.tag == tag)
            {
                return true;
            }
        }
        return false;
    }

    // そのタグのアイテムを全部消す
    public void deleteItem(string tag)
    {
        // Iterates over a copy, so Remove inside the loop does not break the enumeration.
        foreach (GameObject item in items.ToArray())
        {
            if (item.tag == tag)
            {
                items.Remove(item);
                // Destroy waits for the end of the frame, but the item has already left the list,
                // so the gap closes at once.
                Destroy(item);
            }
        }
        ResetAllItemPos();
    }

    // そのタグのアイテムを1つだけ消す
    public void deleteItemOnce(string tag)
    {
        for (int i = 0; i < items.Count; i++)
        {
            // Only the first match, the leftmost held copy, is removed.
            if (items[i].tag == tag)
            {
                Destroy(items[i]);
                items.RemoveAt(i);
                break;
            }
        }
        ResetAllItemPos();
    }

    // 集めたアイテムの総数
    public int getItemCount()
    {
        // The number of distinct items ever recorded, kept across sessions, not the number held
        // now.
        return PlayerPrefs.GetInt(Const.ITEM_COUNT, 0);
    }

    // 全アイテムを自分のスロットに戻す
    public void ResetAllItemPos()
    {
        for (int i = 0; i < items.Count; i++)
        {
            // Slot i sits at i times slotWidth on the bar's local x: with 150, the third item (i =
            // 2) is at x 300.
            items[i].transform.localPosition = new Vector3(i * slotWidth, 0f, 0f);
        }
    }

    // 初めて手に入れたアイテムを記録
    private void recordItem(string name)
    {
        // A name already flagged is skipped, so the total rises once per item, however often it is
        // picked up.
        if (PlayerPrefs.GetInt(Const.ITEM_ + name, 0) == 0)
        {
            PlayerPrefs.SetInt(Const.ITEM_ + name, 1);
            PlayerPrefs.SetInt(Const.ITEM_COUNT, getItemCount() + 1);
        }
    }
}

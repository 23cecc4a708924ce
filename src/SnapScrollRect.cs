/*
 * Pages a scroll view: ScrollTo moves the content by whole pages and keeps the current page in
 * hIndex (and vIndex). After a page change it tells the PageNation dots, where there are any.
 */
using UnityEngine;

public class SnapScrollRect : MonoBehaviour
{
    [SerializeField] private GameObject content;          // スクロールする中身
    [SerializeField] private PageNation pageNation;       // ページ表示（ステージにはない）
    [SerializeField] private float pageWidth = 1080f;     // 1ページの幅
    [SerializeField] private float pageHeight = 1920f;    // 1ページの高さ

    public int hIndex;
    private int vIndex;

    // 横ページ移動
    public void ScrollTo(int page)
    {
        ScrollTo(page, vIndex);
    }

    // 指定ページへ移動
    public void ScrollTo(int h, int v)
    {
        hIndex = h;
        vIndex = v;
        content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-h * pageWidth, v * pageHeight);
        if (pageNation != null)
        {
            pageNation.onPageScrolled();
        }
    }
}

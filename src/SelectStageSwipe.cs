/*
 * Moves the stage select scroll view one page per horizontal swipe, across pages 0 to 2. Swipes
 * are ignored while a stage is selected, while help is open or while the how-to panel is shown.
 */
using Lean.Touch;
using UnityEngine;

public class SelectStageSwipe : MonoBehaviour
{
	//使い方及びチュートリアルパネル取得用
	[SerializeField]
	private SelectUIAction selectUI;
	[SerializeField]
	private GameObject howToPanel;

	private SnapScrollRect scrollRect;

	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable stops the static LeanTouch event from
	/// calling a disabled or destroyed component.
	/// </summary>
	protected virtual void OnEnable()
	{
		// Hook into the OnFingerSwipe event
		LeanTouch.OnFingerSwipe += OnFingerSwipe;
	}

	protected virtual void OnDisable()
	{
		// Unhook the OnFingerSwipe event
		LeanTouch.OnFingerSwipe -= OnFingerSwipe;
	}

	public void OnFingerSwipe(LeanFinger finger)
	{
		//チュートリアル及び使い方パネル表示中は動作させない
		if (StageManager.Instance.isSelected) {
			return;
		}
		//使い方ボタンを押した時の挙動を実装
		if (selectUI.isActiveHelp ()) {
			return;
		}
		//チュートリアルを押した時の挙動を実装
		if (howToPanel.activeSelf) {
			return;
		}
		//SnapScrollRectコンポーネント常時取得
		if (scrollRect == null) {
			scrollRect = GameObject.Find("Scroll View").GetComponent<SnapScrollRect> ();
		}
		//入力情報を格納
		Vector2 swipeDir = finger.SwipeScreenDelta;
		//現時点でのウィンドウIDを取得
		int currentIndex = scrollRect.hIndex;
		//スワイプの方向により次のウィンドウを推測
		//左フリック
		if (swipeDir.x < -Mathf.Abs(swipeDir.y) && currentIndex < 2) {
			scrollRect.ScrollTo (currentIndex + 1,0);

		}
		//右フリック
		if (swipeDir.x > Mathf.Abs(swipeDir.y) && currentIndex > 0) {
			scrollRect.ScrollTo(currentIndex - 1,0);

		}
	}
}

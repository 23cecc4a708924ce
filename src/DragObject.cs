/*
 * A UI element follows the pointer while it is dragged and snaps back to its starting local
 * position when the drag ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragObject : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{

	public static string dragText = string.Empty;
	private Vector3 startR;

	//RectTransform
	private RectTransform r;

	// Use this for initialization
	void Start()
	{
		r = GetComponent<RectTransform>();
		// The start position is recorded once in Start, so every drag returns the element to this
		// same spot.
		startR = r.localPosition;
	}

	// ドラッグ開始
	public void OnBeginDrag( PointerEventData e)
	{
		Debug.Log("OnBegin");
	}
	// ドラッグ中
	public void OnDrag( PointerEventData e )
	{
		Debug.Log( "OnDragme" );
		r.position = e.position;
	}
	// ドラッグ終了
	public void OnEndDrag( PointerEventData e)
	{
		Debug.Log("OnEnd:");
		Debug.Log(e.pointerDrag.name);
		r.localPosition = startR;
	} 

}

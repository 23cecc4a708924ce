/*
 * Drop target whose pointer-exit handler, while something is being dragged, asks the ItemManager
 * to reset all item positions. The other handlers only log or return.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DropObject : MonoBehaviour, IDropHandler {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}


	public void OnPointerEnter( PointerEventData pointerEventData )
	{
		Debug.Log( "OnPointerEnter" );
		//Dragしているものがない場合return
		if( pointerEventData.pointerDrag == null )
		{
			return;
		}
		return;
	}

	public void OnPointerExit( PointerEventData pointerEventData ) {
		Debug.Log( "OnPointerExit" );

		//Dragしているものがない場合return
		if (pointerEventData.pointerDrag == null)
		{
			return;
		}

		// Looks up the object by tag on every exit. It needs an active object tagged ItemManager
		// that carries an ItemManager component, or this line throws NullReferenceException.
		GameObject.FindGameObjectWithTag( "ItemManager" ).GetComponent<ItemManager>().ResetAllItemPos();
	}

	// ドラッグされているものが重なった時
	public void OnDrop( PointerEventData e )
	{

		if( e.pointerEnter == null )
		{
			return;
		}
	}

	public void dropped()
	{
		
	}

	public void OnEndDrag( PointerEventData e )
	{
	}

	public void OnStartDrag( PointerEventData e )
	{
		Debug.Log( "OnStartDrag" );
	}
}

using UnityEngine;

//コリジョンによって使用アクションを判定するスクリプト
public class ItemUseCheck : MonoBehaviour {
	//アクションを司るマネージャークラス
	ActionManager actionManager;

	// Use this for initialization
	void Start () {
		//ActionManagerコンポーネントの常時取得
		if(actionManager == null){
			actionManager = GameObject.Find ("Manager").GetComponent<ActionManager> ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	//ぷにったアイテムの座標に存在するコライダーを保有するオブジェクトにConstコライダーが存在するか
	public void OnTriggerEnter2D(Collider2D collision) {
		actionManager.DropItemAction (this.gameObject.name, collision.name,this.gameObject.tag,collision.gameObject.tag,this.gameObject);
	}

}

/*
 * Keeps debug messages in a list and shows them on a panel that onPushDebug toggles; the panel
 * text is rebuilt from the whole list only when the panel opens.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using static Const;

//デバックメッセージ用のスクリプト
public class GuiDebug : MonoBehaviour {
	//デバックメッセージ用パネル
	[SerializeField]
	private GameObject debugPanel;
	[SerializeField]
	private Text debugText;
	//出力ログ用のリスト
	List<string> msgList = new List<string>();

	//デバッグパネルをOn/Offする時に呼び出すやつ↓
	public void onPushDebug(){
		if (!debugPanel.activeSelf) {
			debugPanel.SetActive(true);
			// Cleared first so that reopening does not duplicate earlier entries.
			debugText.text = "";
			for( int i = 0; i < msgList.Count;++i){
				debugText.text += msgList [i];
			}
		} else {
			debugPanel.SetActive(false);
		}
	}

	//デバッグログを出力する時に呼ぶメソッド
	public void Log(string msg){
		msgList.Add (msg + "\n");
	}

	void Awake () {
	}

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	}
}

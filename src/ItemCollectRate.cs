/*
 * Shows item collection progress as a whole percentage of 32 items each time the object is
 * enabled, reading the count from the ItemManager on the object named Manager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ItemCollectRate : MonoBehaviour {

	private ItemManager itemManager;

	[SerializeField]
	private Text itemRatio;

	void Awake(){
		if (itemManager == null) {
			itemManager = GameObject.Find ("Manager").GetComponent<ItemManager> ();
		}
	}

	void OnEnable () {
		float ratio = (itemManager.getItemCount() / 32f) * 100f;
		// The cast truncates, so 20 items gives 62.5, shown as 62%.
		int iRatio = (int)ratio;
		if (iRatio > 100) {
			iRatio = 100;
		}
		if (iRatio < 0) {
			iRatio = 0;
		}
		itemRatio.text = iRatio.ToString() + "%";
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}

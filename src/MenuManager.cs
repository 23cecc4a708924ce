/*
 * Drives the in-game pause menu: Start wires the menu's buttons to handlers, and the panel is
 * shown or hidden by toggling menuPanel. Opening the menu first syncs the sound button icon with
 * SoundControl's current setting. Retry and other-stage requests go to the GameOverManager on the
 * object named "Manager".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour {

		[SerializeField]
		private Sprite soundOn;

		[SerializeField]
		private Sprite soundOff;

		[SerializeField]
		private string infoURL;

		[SerializeField] private GameObject menuPanel;
		[SerializeField] private GameObject btnHint;
		[SerializeField] private GameObject btnRetry;
		[SerializeField] private GameObject btnOther;
		[SerializeField] private GameObject btnSound;
		[SerializeField] private GameObject btnHowto;
		[SerializeField] private GameObject btnInfo;
		[SerializeField] private GameObject btnMenu;
		[SerializeField] private GameObject btnClose;

		// Use this for initialization
		void Start () {
				// The listeners are added at runtime, so these handlers only answer taps once
				// Start has run.
				btnRetry.GetComponent<Button> ().onClick.AddListener (onTapRetry);
				btnOther.GetComponent<Button> ().onClick.AddListener (onTapOther);
				btnSound.GetComponent<Button> ().onClick.AddListener (onTapSoundConfig);
				btnInfo.GetComponent<Button> ().onClick.AddListener (onTapInfo);
				btnMenu.GetComponent<Button> ().onClick.AddListener (onOpenMenu);
				btnClose.GetComponent<Button> ().onClick.AddListener (onCloseMenu);
		}

		public void onOpenMenu() {
				onTapButtonSE ();

				// The icon is refreshed on every open, so it matches the sound setting even if
				// that setting changed while the panel was hidden.
				if(SoundControl.Instance.isSoundEnabled()){
						btnSound.GetComponent<Image>().sprite = soundOn;
				}else{
						btnSound.GetComponent<Image>().sprite = soundOff;
				}

				menuPanel.SetActive(true);
		}

		public void onCloseMenu() {
				onTapButtonSE ();
				menuPanel.SetActive (false);
		}

		public void onTapRetry(){
				menuPanel.SetActive(false);
				// The panel is hidden before the call, so it is already closed when
				// GameOverManager restarts the stage.
				GameObject.Find("Manager").GetComponent<GameOverManager>().OnTapRetryStageFromMenu();
		}

		public void onTapOther(){
				// StageManager's selection flag is cleared before GameOverManager takes over.
				StageManager.Instance.isSelected = false;
				GameObject.Find("Manager").GetComponent<GameOverManager>().OnTapOtherStageFromMenu();
		}

		public void onTapButtonSE() {
		}

		public void onTapSoundConfig() {
				// The icon and the sound setting flip together, reading the current state first:
				// enabled becomes disabled with the off sprite, and the reverse.
				if(SoundControl.Instance.isSoundEnabled()){
					btnSound.GetComponent<Image>().sprite = soundOff;
					SoundControl.Instance.disableSoundConfig();
				}else{
					btnSound.GetComponent<Image>().sprite = soundOn;
					SoundControl.Instance.enableSoundConfig();
				}

		}

		public void onTapInfo() {
				onTapButtonSE ();
				Application.OpenURL(infoURL);
		}
}

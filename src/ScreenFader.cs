/*
 * Plays the transition into a stage scene. StartFade starts a coroutine that waits half a second
 * and stops the background music. It then picks a background sprite and sound effect from
 * StageManager's stage type, sets a caption for the stage, and fades in the "PreLoad" tagged
 * screen. After the effect finishes, or after a fixed five seconds when sound is off, it loads the
 * scene named "stage" plus the stage number.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class ScreenFader: SingletonMonoBehaviour<ScreenFader>
{
		GameObject screen;
		Text stageText;

		[SerializeField]
		GameObject imageFadeTarget;

		[SerializeField]
		Sprite sprite0;

		[SerializeField]
		Sprite sprite1;

		[SerializeField]
		Sprite sprite2;

		[SerializeField]
		Sprite spriteSp;

		[SerializeField]
		Text sceneText;

		void Awake()
		{
				// このインスタンス以外があったら破壊する
				if( this != Instance){
						// Destroy(this) removes only this component, so the GameObject of a
						// duplicate stays in the scene.
						Destroy(this);
						return;
				}

				if(screen == null){
						// screen must exist when Awake runs, because the tween and the caption
						// lookup both depend on it.
						screen = GameObject.FindGameObjectWithTag("PreLoad");
				}

				if(stageText == null){
						stageText = screen.GetComponentInChildren<Text>();
				}
		}

		public void StartFade(int stage)
		{
				if (stage == Const.STAGE_SP){
						SingletonMonoBehaviour<ADManager>.Instance.hideBannderAdFooter();
				}
				StartCoroutine(FadeIn(stage));
		}

		IEnumerator FadeIn(int stage)
		{
				yield return new WaitForSeconds (0.5f);

				BgmManager.Instance.StopImmediately();

				// 背景切り替え
				if(StageManager.Instance.getStageType() == StageManager.StageType.Momo){
						imageFadeTarget.GetComponent<Image>().sprite = sprite0;
						SoundControl.Instance.playSE("BGM_stage_change",false);
				}else if(StageManager.Instance.getStageType() == StageManager.StageType.Turu){
						imageFadeTarget.GetComponent<Image>().sprite = sprite1;
						SoundControl.Instance.playSE("BGM_stage_change",false);
				}else if(StageManager.Instance.getStageType() == StageManager.StageType.Hana){
						imageFadeTarget.GetComponent<Image>().sprite = sprite2;
						SoundControl.Instance.playSE("BGM_stage_change",false);
				}else{
						imageFadeTarget.GetComponent<Image>().sprite = spriteSp;
						SoundControl.Instance.playSE("s_cl_g",false);
				}

				// stage is one-based: stage 1 reads ChangeSceneText[0], so a stage below 1 would
				// index out of range.
				sceneText.text = Const.ChangeSceneText [stage - 1];
				// The half-second fade is not awaited, so the waits below run while it is still
				// playing.
				LeanTween.value(0f,1f,0.5f).setOnUpdate(val => {
						screen.GetComponent<CanvasGroup>().alpha = val;
				}).setOnComplete(() => {
				});

				if(SoundControl.Instance.isSoundEnabled()){

						// The scene change waits for the sound effect started above to end,
						// checked once per frame.
						while(SoundControl.Instance.isPlaying()){
								yield return null;
						}
				} else {
						yield return new WaitForSeconds(5.0f);
				}

				if (stage == Const.STAGE_SP){
						SingletonMonoBehaviour<ADManager>.Instance.hideBannderAdFooter();
				}
				// The scene name is built from the number, so stage 3 loads "stage3".
				SceneManager.LoadScene("stage"+stage);
		}

}

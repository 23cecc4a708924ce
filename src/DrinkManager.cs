/*
 * Plays a three-step drink sequence on an overlay panel, then opens the game-over screen;
 * HidePanel clears the panel when no game over is shown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DrinkManager : MonoBehaviour
{
    [SerializeField]
    GameObject gameOverlap;

    [SerializeField]
    GameObject drinkPanel;

    [SerializeField]
    GameObject gameOverManager;

    [SerializeField]
    Sprite imageDrink2;

    [SerializeField]
    Sprite imageDrink3;


    public void OnGetDrink()
    {
        StartCoroutine( doGameOverDrink() );
    }

    /// <summary>
    /// Each step waits one second, so showGameOver runs about three seconds after OnGetDrink;
    /// gameOverlap is left active afterwards.
    /// </summary>
    IEnumerator doGameOverDrink()
    {
        gameOverlap.SetActive(true);
        drinkPanel.GetComponent<CanvasGroup>().alpha = 1;

        yield return new WaitForSeconds(1f);

        // Stops any playing sound effect as the second image appears.
        SoundControl.Instance.StopSE();
        drinkPanel.GetComponent<Image>().sprite = imageDrink2;

        yield return new WaitForSeconds(1f);

        drinkPanel.GetComponent<Image>().sprite = imageDrink3;

        yield return new WaitForSeconds(1f);
        drinkPanel.GetComponent<CanvasGroup>().alpha = 0;

        gameOverManager.GetComponent<GameOverManager>().showGameOver(16);
    }


    // GameOverは表示しない場合の対応
    public void HidePanel()
    {
        drinkPanel.GetComponent<CanvasGroup>().alpha = 0;
    }
}

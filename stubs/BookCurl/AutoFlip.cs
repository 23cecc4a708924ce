/*
 * Stand-in for the Book Page Curl asset's AutoFlip (not served by any registry here): turns the
 * storybook one page and prints the page it shows.
 */
using UnityEngine;

public class AutoFlip : MonoBehaviour
{
    public int currentPage;

    public void FlipRightPage()
    {
        currentPage++;
        Host.Print("[book] page " + currentPage);
    }
}

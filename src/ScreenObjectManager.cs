/*
 * Deactivates its own GameObject when deleteObject is called, without destroying it.
 */
using UnityEngine;

public class ScreenObjectManager : MonoBehaviour
{
    public void deleteObject()
    {
        gameObject.SetActive(false);
    }
}

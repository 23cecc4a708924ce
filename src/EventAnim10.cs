/*
 * A component whose only member, playSE, has an empty body.
 */
using UnityEngine;

public class EventAnim10 : MonoBehaviour {

    private void playSE()
    {
    }
}

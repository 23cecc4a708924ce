/*
 * A ScriptableObject asset that holds only a list of item sprites.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu]
public class ItemImageData : ScriptableObject {
    public List<Sprite> ListItemSprite = new List<Sprite>();
}

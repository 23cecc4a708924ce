/*
 * A ScriptableObject asset that holds character and object sprites, which are looked up by sprite
 * name.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu]
public class ImageData : ScriptableObject {
    public List<Sprite> ListCharaSprite = new List<Sprite>();
    public List<Sprite> ListObjectSprite = new List<Sprite>();

    // キャラクター画像をリストから取得
    public Sprite GetCharaSprite(string spriteName)
    {
        // Find returns the first sprite whose name matches exactly, or null if none does.
        return ListCharaSprite.Find(x => x.name == spriteName);
    }

    // オブジェクト画像をリストから取得
    public Sprite GetObjectSprite(string spriteName)
    {
        return ListObjectSprite.Find(x => x.name == spriteName);
    }
}

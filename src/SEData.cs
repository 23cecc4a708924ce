/*
 * Lets the editor create an asset that holds a list of sound clips.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu]
public class SEData : ScriptableObject {
	public List<AudioClip> ListSE = new List<AudioClip>();
}

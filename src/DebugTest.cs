/*
 * Debug actions that edit saved PlayerPrefs. They can wipe every saved key, mark 24 numbered
 * SHOWED_CL_ flags as set, or remove the hint flags for each stage type.
 */
using UnityEngine;

public class DebugTest: MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	public void ClearPrefs()
	{
		// Erases every PlayerPrefs key, including SOUND_CONFIG, which SoundControl reads. Sound
		// therefore counts as on again afterwards.
		PlayerPrefs.DeleteAll();
	}
	public void AllClear()
	{
		// Writes SHOWED_CL_1 through SHOWED_CL_24, since i + 1 runs from 1 to 24, and sets each to
		// 1.
		for (int i = 0; i < 24; i++)
		{ 
			PlayerPrefs.SetInt( "SHOWED_CL_"+(i+1), 1 );
		}
	}

	public void hintClear()
	{
		// Keys take the form HINT_SHOWED_STAGE_<stage type as int>_<n>. Two keys are removed for
		// Momo, Turu, Hana and Cooking, three for Anime, plus the separate HINT_SHOWED_SP key.
		PlayerPrefs.DeleteKey( "HINT_SHOWED_STAGE_" + (int)StageManager.StageType.Momo + "_" + 1 );
		PlayerPrefs.DeleteKey( "HINT_SHOWED_STAGE_" + (int)StageManager.StageType.Momo + "_" + 2 );
		PlayerPrefs.DeleteKey( "HINT_SHOWED_STAGE_" + (int)StageManager.StageType.Turu + "_" + 1 );
		PlayerPrefs.DeleteKey( "HINT_SHOWED_STAGE_" + (int)StageManager.StageType.Turu + "_" + 2 );
		PlayerPrefs.DeleteKey( "HINT_SHOWED_STAGE_" + (int)StageManager.StageType.Hana + "_" + 1 );
		PlayerPrefs.DeleteKey( "HINT_SHOWED_STAGE_" + (int)StageManager.StageType.Hana + "_" + 2 );
		PlayerPrefs.DeleteKey( "HINT_SHOWED_STAGE_" + (int)StageManager.StageType.Anime + "_" + 1 );
		PlayerPrefs.DeleteKey( "HINT_SHOWED_STAGE_" + (int)StageManager.StageType.Anime + "_" + 2 );
		PlayerPrefs.DeleteKey( "HINT_SHOWED_STAGE_" + (int)StageManager.StageType.Anime + "_" + 3 );
		PlayerPrefs.DeleteKey( "HINT_SHOWED_STAGE_" + (int)StageManager.StageType.Cooking + "_" + 1 );
		PlayerPrefs.DeleteKey( "HINT_SHOWED_STAGE_" + (int)StageManager.StageType.Cooking + "_" + 2 );
		PlayerPrefs.DeleteKey( "HINT_SHOWED_SP" );
	}
}

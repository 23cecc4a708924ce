/*
 * Plays sound effects through one shared AudioSource and limits each registered effect to a fixed
 * number of simultaneous voices. The constructor registers every effect with ten voice slots whose
 * volumes fall off geometrically. playSE takes the free slot with the lowest index, holds it for a
 * tenth of the clip length and plays the clip at that slot's volume. Update counts the hold times
 * down each frame and returns expired slots to the free pool. Clips come by name from an SEData
 * asset loaded on demand, and a PlayerPrefs flag switches sound off or on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SoundControl : MonoBehaviour
{
	/// <summary>
	/// One voice slot of an effect. index is both its rank in volume and its key in stockList,
	/// curTime is the hold time left while the slot is busy, and volume is fixed when the slot is
	/// created.
	/// </summary>
	private class SEInfo
	{
		public int index;
		public float curTime;
		public float volume;
		public SEInfo( int _index, float _curtime, float _volume )
		{
			index = _index;
			curTime = _curtime;
			volume = _volume;
		}
	}

	/// <summary>
	/// Voice pool for one effect. Each SEInfo sits either in stockList (free) or in playingList
	/// (busy), and playSE and Update move slots between the two, so their combined count stays
	/// maxSENum.
	/// </summary>
	private class AudioClipInfo
	{
		public float attenuate;
		public string resourceName;
		public string name;
		public AudioClip clip;
		/// <summary>
		/// SortedList keeps free slots ordered by index. Because attenuate is clamped to [0, 1],
		/// volumes never rise with index, so the first entry is the loudest free slot.
		/// </summary>
		public SortedList<int, SEInfo> stockList = new SortedList<int, SEInfo>();
		public List<SEInfo> playingList = new List<SEInfo>();

		public int maxSENum = 10;
		public float initVolume = 1.0f;

		/// <summary>
		/// Leaves stockList empty and attenuate at 0, so playSE never finds a free voice for an
		/// entry built this way.
		/// </summary>
		public AudioClipInfo( string resourceName, string name )
		{
			this.resourceName = resourceName;
			this.name = name;
		}
		public AudioClipInfo( string resourceName, string name, int maxSENum, float initVolume )
		{
			this.resourceName = resourceName;
			this.name = name;
			this.maxSENum = maxSENum;
			this.initVolume = initVolume;

			// The rate must be computed before the loop, because each slot's volume is derived
			// from it.
			attenuate = calcAttenuateRate();
			for (int i = 0; i < maxSENum; i++)
			{
				// Slot i gets initVolume * attenuate^i. With initVolume 2 and a rate r, slot 0
				// plays at 2, slot 1 at 2r, slot 2 at 2r², and so on.
				SEInfo seInfo = new SEInfo( i, 0.0f, initVolume * Mathf.Pow( attenuate, i ) );
				stockList.Add( seInfo.index, seInfo );
			}
		}

		/// <summary>
		/// Solves for the ratio p at which the n slot volumes initVolume·p^0 … initVolume·p^(n-1)
		/// add up to 1, i.e. (1 − p^n)/(1 − p) = 1/initVolume. The second lambda is the derivative
		/// of that geometric sum, and the search starts at 0.9 for up to 100 Newton steps.
		/// </summary>
		private float calcAttenuateRate()
		{
			float n = maxSENum;
			// A rate in [0, 1]: where the first voice alone is 1 or louder, the voices after it are silent.
			return Mathf.Clamp01( NewtonMethod.run(
					p => ( 1.0f - Mathf.Pow( p, n ) ) / ( 1.0f - p ) - 1.0f / initVolume,
					p => { var b = 1.0f - p; var dn = -n * Mathf.Pow( p, n - 1 ) / b; var dd = ( 1.0f - Mathf.Pow( p, n ) ) / b / b; return dn + dd; },
					0.9f,
					100
				) );
		} 
	}

	public class NewtonMethod
	{
		public delegate float Func( float x );
		/// <summary>
		/// Newton–Raphson: repeats x ← x − f(x)/f′(x) from initX and stops early once |f(x)| &lt;
		/// 0.00001. After maxLoop steps it returns the last x whether or not it converged, so
		/// callers bound the result themselves, as calcAttenuateRate does with Clamp01.
		/// </summary>
		public static float run( Func func, Func derive, float initX, int maxLoop )
		{
			float x = initX;
			for (int looper = 0; looper < maxLoop; looper++)
			{
				float y = func( x );
				if (-0.00001f < y && y < 0.00001f)
				{
					break;
				}
				x -= y / derive( x );
			}

			return x;
		}
	}

	/// <summary>
	/// Clip catalogue. If it is not assigned in the Inspector, it is loaded from Resources the
	/// first time a clip is needed.
	/// </summary>
	[SerializeField]
	SEData _SEData;

	/// <summary>
	/// These statics are shared by every caller: the singleton, its host GameObject and the
	/// AudioSource that all effects play through.
	/// </summary>
	private static SoundControl mInstance;
	private static GameObject soundPlayerObj;
	private static AudioSource audioSource;
	public static SoundControl Instance
	{
		get
		{
			// GameObectがまだない場合は生成しておく
			if (mInstance == null)
			{
				// The first access builds a new GameObject carrying this component and an
				// AudioSource. Later accesses return the same instance.
				soundPlayerObj = new GameObject( "SoundControl" );
				mInstance = soundPlayerObj.AddComponent<SoundControl>();
				audioSource = soundPlayerObj.AddComponent<AudioSource>();
			}
			return mInstance;
		}
	}


	// いつでも登場SEデータを登録可能
	private Dictionary<string, AudioClipInfo> audioClips = new Dictionary<string, AudioClipInfo>();
	/// <summary>
	/// Registers every effect under its name with 10 voice slots and initVolume 2.0; clips are not
	/// loaded here but on first play. Names passed to playSE must match these keys exactly.
	/// Dictionary.Add throws on a repeated key, so each name may appear only once.
	/// </summary>
	private SoundControl()
	{
		audioClips.Add( "BGM_stage_change",new AudioClipInfo( "BGM_stage_change", "BGM_stage_change", 10, 2.0f ) );
		audioClips.Add( "s_button", new AudioClipInfo( "s_button", "s_button", 10, 2.0f ) );
		audioClips.Add( "s_cancel", new AudioClipInfo( "s_cancel", "s_cancel", 10, 2.0f ) );
		audioClips.Add( "s_dodon", new AudioClipInfo( "s_dodon", "s_dodon", 10, 2.0f ) );
		audioClips.Add( "s_menu", new AudioClipInfo( "s_menu", "s_menu", 10, 2.0f ) );
		audioClips.Add( "s_suzu", new AudioClipInfo( "s_suzu", "s_suzu", 10, 2.0f ) );

		audioClips.Add( "s_fall", new AudioClipInfo( "s_fall", "s_fall", 10, 2.0f ) );
		audioClips.Add( "s_fall_ok", new AudioClipInfo( "s_fall_ok", "s_fall_ok", 10, 2.0f ) );
		audioClips.Add( "s_fire", new AudioClipInfo( "s_fire", "s_fire", 10, 2.0f ) );
		audioClips.Add( "s_get", new AudioClipInfo( "s_get", "s_get", 10, 2.0f ) );
		audioClips.Add( "s_growth", new AudioClipInfo( "s_growth", "s_growth", 10, 2.0f ) );
		audioClips.Add( "s_open", new AudioClipInfo( "s_open", "s_open", 10, 2.0f ) );
		audioClips.Add( "s_osiire_b", new AudioClipInfo( "s_osiire_b", "s_osiire_b", 10, 2.0f ) );
		audioClips.Add( "s_pon", new AudioClipInfo( "s_pon", "s_pon", 10, 2.0f ) );
		audioClips.Add( "s_put", new AudioClipInfo( "s_put", "s_put", 10, 2.0f ) );
		audioClips.Add( "s_saru", new AudioClipInfo( "s_saru", "s_saru", 10, 2.0f ) );
		audioClips.Add( "s_walk", new AudioClipInfo( "s_walk", "s_walk", 10, 2.0f ) );
		audioClips.Add( "s_water-drop", new AudioClipInfo( "s_water-drop", "s_water-drop", 10, 2.0f ) );
		audioClips.Add( "s_hammer", new AudioClipInfo( "s_hammer", "s_hammer", 10, 2.0f ) );

		audioClips.Add( "s_suimon", new AudioClipInfo( "s_suimon", "s_suimon", 10, 2.0f ) );
		audioClips.Add( "s_river", new AudioClipInfo( "s_river", "s_river", 10, 2.0f ) );
		audioClips.Add( "s_rock", new AudioClipInfo( "s_rock", "s_rock", 10, 2.0f ) );
		audioClips.Add( "s_dash", new AudioClipInfo( "s_dash", "s_dash", 10, 2.0f ) );
		audioClips.Add( "s_momo_get", new AudioClipInfo( "s_momo_get", "s_momo_get", 10, 2.0f ) );
		audioClips.Add( "s_baby-jumping", new AudioClipInfo( "s_baby-jumping", "s_baby-jumping", 10, 2.0f ) );
		audioClips.Add( "s_dog", new AudioClipInfo( "s_dog", "s_dog", 10, 2.0f ) );

		audioClips.Add( "s_snake", new AudioClipInfo( "s_snake", "s_snake", 10, 2.0f ) );
		audioClips.Add( "s_horu_b", new AudioClipInfo( "s_horu_b", "s_horu_b", 10, 2.0f ) );
		audioClips.Add( "s_kama_open", new AudioClipInfo( "s_kama_open", "s_kama_open", 10, 2.0f ) );
		audioClips.Add( "s_suribou", new AudioClipInfo( "s_suribou", "s_suribou", 10, 2.0f ) );
		audioClips.Add( "s_kibidango", new AudioClipInfo( "s_kibidango", "s_kibidango", 10, 2.0f ) );
		audioClips.Add( "s_oni", new AudioClipInfo( "s_oni", "s_oni", 10, 2.0f ) );
		audioClips.Add( "s_namake", new AudioClipInfo( "s_namake", "s_namake", 10, 2.0f ) );
		audioClips.Add( "s_namake_pp", new AudioClipInfo( "s_namake_pp", "s_namake_pp", 10, 2.0f ) );
		audioClips.Add( "s_nabe", new AudioClipInfo( "s_nabe", "s_nabe", 10, 2.0f ) );
		audioClips.Add( "s_kinoko", new AudioClipInfo( "s_kinoko", "s_kinoko", 10, 2.0f ) );
		audioClips.Add( "s_monster_sleep", new AudioClipInfo( "s_monster_sleep", "s_monster_sleep", 10, 2.0f ) );

		audioClips.Add( "s_fly_b", new AudioClipInfo( "s_fly_b", "s_fly_b", 10, 2.0f ) );
		audioClips.Add( "s_hazure", new AudioClipInfo( "s_hazure", "s_hazure", 10, 2.0f ) );
		audioClips.Add( "s_panpaka", new AudioClipInfo( "s_panpaka", "s_panpaka", 10, 2.0f ) );
		audioClips.Add( "s_seikai", new AudioClipInfo( "s_seikai", "s_seikai", 10, 2.0f ) );
		audioClips.Add( "s_pug", new AudioClipInfo( "s_pug", "s_pug", 10, 2.0f ) );
		audioClips.Add( "s_koke", new AudioClipInfo( "s_koke", "s_koke", 10, 2.0f ) );
		audioClips.Add( "s_gorilla", new AudioClipInfo( "s_gorilla", "s_gorilla", 10, 2.0f ) );
		audioClips.Add( "s_kiji", new AudioClipInfo( "s_kiji", "s_kiji", 10, 2.0f ) );
		audioClips.Add( "s_snow", new AudioClipInfo( "s_snow", "s_snow", 10, 2.0f ) );
		audioClips.Add( "s_kuma_sleep", new AudioClipInfo( "s_kuma_sleep", "s_kuma_sleep", 10, 2.0f ) );
		audioClips.Add( "s_ice", new AudioClipInfo( "s_ice", "s_ice", 10, 2.0f ) );

		audioClips.Add( "s_dash_snow", new AudioClipInfo( "s_dash_snow", "s_dash_snow", 10, 2.0f ) );
		audioClips.Add( "s_kaifuku", new AudioClipInfo( "s_kaifuku", "s_kaifuku", 10, 2.0f ) );
		audioClips.Add( "s_turu", new AudioClipInfo( "s_turu", "s_turu", 10, 2.0f ) );
		audioClips.Add( "s_book_open", new AudioClipInfo( "s_book_open", "s_book_open", 10, 2.0f ) );
		audioClips.Add( "s_witch", new AudioClipInfo( "s_witch", "s_witch", 10, 2.0f ) );
		audioClips.Add( "s_magic_stick", new AudioClipInfo( "s_magic_stick", "s_magic_stick", 10, 2.0f ) );
		audioClips.Add( "s_musume", new AudioClipInfo( "s_musume", "s_musume", 10, 2.0f ) );
		audioClips.Add( "s_ana", new AudioClipInfo( "s_ana", "s_ana", 10, 2.0f ) );
		audioClips.Add( "s_hataori", new AudioClipInfo( "s_hataori", "s_hataori", 10, 2.0f ) );
		audioClips.Add( "s_kansei", new AudioClipInfo( "s_kansei", "s_kansei", 10, 2.0f ) );
		audioClips.Add( "s_tono", new AudioClipInfo( "s_tono", "s_tono", 10, 2.0f ) );

		audioClips.Add( "s_splash", new AudioClipInfo( "s_splash", "s_splash", 10, 2.0f ) );
		audioClips.Add( "s_syouji", new AudioClipInfo( "s_syouji", "s_syouji", 10, 2.0f ) );
		audioClips.Add( "s_shock", new AudioClipInfo( "s_shock", "s_shock", 10, 2.0f ) );
		audioClips.Add( "s_meka", new AudioClipInfo( "s_meka", "s_meka", 10, 2.0f ) );
		audioClips.Add( "s_farmer", new AudioClipInfo( "s_farmer", "s_farmer", 10, 2.0f ) );
		audioClips.Add( "s_soutyaku", new AudioClipInfo( "s_soutyaku", "s_soutyaku", 10, 2.0f ) );
		audioClips.Add( "s_isi", new AudioClipInfo( "s_isi", "s_isi", 10, 2.0f ) );
		audioClips.Add( "s_banzai", new AudioClipInfo( "s_banzai", "s_banzai", 10, 2.0f ) );
		audioClips.Add( "s_tanmono", new AudioClipInfo( "s_tanmono", "s_tanmono", 10, 2.0f ) );

		audioClips.Add( "s_poti", new AudioClipInfo( "s_poti", "s_poti", 10, 2.0f ) );
		audioClips.Add( "s_kame", new AudioClipInfo( "s_kame", "s_kame", 10, 2.0f ) );
		audioClips.Add( "s_ooban", new AudioClipInfo( "s_ooban", "s_ooban", 10, 2.0f ) );
		audioClips.Add( "s_neru", new AudioClipInfo( "s_neru", "s_neru", 10, 2.0f ) );
		audioClips.Add( "s_sarugundan", new AudioClipInfo( "s_sarugundan", "s_sarugundan", 10, 2.0f ) );
		audioClips.Add( "s_kine_up", new AudioClipInfo( "s_kine_up", "s_kine_up", 10, 2.0f ) );
		audioClips.Add( "s_kieru", new AudioClipInfo( "s_kieru", "s_kieru", 10, 2.0f ) );
		audioClips.Add( "s_ninjya", new AudioClipInfo( "s_ninjya", "s_ninjya", 10, 2.0f ) );
		audioClips.Add( "s_hasami", new AudioClipInfo( "s_hasami", "s_hasami", 10, 2.0f ) );
		audioClips.Add( "s_fude", new AudioClipInfo( "s_fude", "s_fude", 10, 2.0f ) );
		audioClips.Add( "s_tegami", new AudioClipInfo( "s_tegami", "s_tegami", 10, 2.0f ) );
		audioClips.Add( "s_doron", new AudioClipInfo( "s_doron", "s_doron", 10, 2.0f ) );
		audioClips.Add( "s_tono_put", new AudioClipInfo( "s_tono_put", "s_tono_put", 10, 2.0f ) );
		audioClips.Add( "s_otonosama", new AudioClipInfo( "s_otonosama", "s_otonosama", 10, 2.0f ) );

		audioClips.Add( "s_nawa", new AudioClipInfo( "s_nawa", "s_nawa", 10, 2.0f ) );
		audioClips.Add( "s_kagi", new AudioClipInfo( "s_kagi", "s_kagi", 10, 2.0f ) );
		audioClips.Add( "s_tv", new AudioClipInfo( "s_tv", "s_tv", 10, 2.0f ) );
		audioClips.Add( "s_telephone", new AudioClipInfo( "s_telephone", "s_telephone", 10, 2.0f ) );
		audioClips.Add( "s_kowai", new AudioClipInfo( "s_kowai", "s_kowai", 10, 2.0f ) );
		audioClips.Add( "s_zurasu", new AudioClipInfo( "s_zurasu", "s_zurasu", 10, 2.0f ) );
		audioClips.Add( "s_kiru", new AudioClipInfo( "s_kiru", "s_kiru", 10, 2.0f ) );
		audioClips.Add( "s_door", new AudioClipInfo( "s_door", "s_door", 10, 2.0f ) );
		audioClips.Add( "s_deru", new AudioClipInfo( "s_deru", "s_deru", 10, 2.0f ) );
		audioClips.Add( "s_shine", new AudioClipInfo( "s_shine", "s_shine", 10, 2.0f ) );
		audioClips.Add( "s_nami", new AudioClipInfo( "s_nami", "s_nami", 10, 2.0f ) );

		audioClips.Add( "s_last", new AudioClipInfo( "s_last", "s_last", 10, 2.0f ) );
		audioClips.Add( "s_a01", new AudioClipInfo( "s_a01", "s_a01", 10, 2.0f ) );
		audioClips.Add( "s_a02", new AudioClipInfo( "s_a02", "s_a02", 10, 2.0f ) );
		audioClips.Add( "s_a03", new AudioClipInfo( "s_a03", "s_a03", 10, 2.0f ) );
		audioClips.Add( "s_a04", new AudioClipInfo( "s_a04", "s_a04", 10, 2.0f ) );
		audioClips.Add( "s_a05", new AudioClipInfo( "s_a05", "s_a05", 10, 2.0f ) );
		audioClips.Add( "s_a06", new AudioClipInfo( "s_a06", "s_a06", 10, 2.0f ) );
		audioClips.Add( "s_a07", new AudioClipInfo( "s_a07", "s_a07", 10, 2.0f ) );


		audioClips.Add( "s_cl_mark", new AudioClipInfo( "s_cl_mark", "s_cl_mark", 10, 2.0f ) );
		audioClips.Add( "s_cl_mark2", new AudioClipInfo( "s_cl_mark2", "s_cl_mark2", 10, 2.0f ) );
		audioClips.Add( "s_cl_appearance", new AudioClipInfo( "s_cl_appearance", "s_cl_appearance", 10, 2.0f ) );

		audioClips.Add( "s_cl_a", new AudioClipInfo( "s_cl_a", "s_cl_a", 10, 2.0f ) );
		audioClips.Add( "s_cl_b", new AudioClipInfo( "s_cl_b", "s_cl_b", 10, 2.0f ) );
		audioClips.Add( "s_cl_c", new AudioClipInfo( "s_cl_c", "s_cl_c", 10, 2.0f ) );
		audioClips.Add( "s_cl_d", new AudioClipInfo( "s_cl_d", "s_cl_d", 10, 2.0f ) );
		audioClips.Add( "s_cl_e", new AudioClipInfo( "s_cl_e", "s_cl_e", 10, 2.0f ) );
		audioClips.Add( "s_cl_f", new AudioClipInfo( "s_cl_f", "s_cl_f", 10, 2.0f ) );
		audioClips.Add( "s_cl_g", new AudioClipInfo( "s_cl_g", "s_cl_g", 10, 2.0f ) );
		audioClips.Add( "s_cl_hikari", new AudioClipInfo( "s_cl_hikari", "s_cl_hikari", 10, 2.0f ) );


		audioClips.Add( "s_go_a", new AudioClipInfo( "s_go_a", "s_go_a", 10, 2.0f ) );
		audioClips.Add( "s_go_b", new AudioClipInfo( "s_go_b", "s_go_b", 10, 2.0f ) );
		audioClips.Add( "s_go_c", new AudioClipInfo( "s_go_c", "s_go_c", 10, 2.0f ) );
		audioClips.Add( "s_go_d", new AudioClipInfo( "s_go_d", "s_go_d", 10, 2.0f ) );
		audioClips.Add( "s_go_e", new AudioClipInfo( "s_go_e", "s_go_e", 10, 2.0f ) );
		audioClips.Add( "s_go_f", new AudioClipInfo( "s_go_f", "s_go_f", 10, 2.0f ) );
		audioClips.Add( "s_go_g", new AudioClipInfo( "s_go_g", "s_go_g", 10, 2.0f ) );
		audioClips.Add( "s_go_h", new AudioClipInfo( "s_go_h", "s_go_h", 10, 2.0f ) );
		audioClips.Add( "s_go_i", new AudioClipInfo( "s_go_i", "s_go_i", 10, 2.0f ) );
		audioClips.Add( "s_go_j", new AudioClipInfo( "s_go_j", "s_go_j", 10, 2.0f ) );
		audioClips.Add( "s_go_k", new AudioClipInfo( "s_go_k", "s_go_k", 10, 2.0f ) );
		audioClips.Add( "s_go_m", new AudioClipInfo( "s_go_m", "s_go_m", 10, 2.0f ) );
		audioClips.Add( "s_go_n", new AudioClipInfo( "s_go_n", "s_go_n", 10, 2.0f ) );
		audioClips.Add( "s_go_o", new AudioClipInfo( "s_go_o", "s_go_o", 10, 2.0f ) );
		audioClips.Add( "s_go_p", new AudioClipInfo( "s_go_p", "s_go_p", 10, 2.0f ) );
		audioClips.Add( "s_go_q", new AudioClipInfo( "s_go_q", "s_go_q", 10, 2.0f ) );
		audioClips.Add( "s_go_r", new AudioClipInfo( "s_go_r", "s_go_r", 10, 2.0f ) );
		audioClips.Add( "s_go_s", new AudioClipInfo( "s_go_s", "s_go_s", 10, 2.0f ) );
	}

	/// <summary>
	/// Loads SEData if needed, then returns the first entry in ListSE whose name equals seName, or
	/// null when none matches.
	/// </summary>
	public AudioClip getAudioClip( string seName )
	{
		if (_SEData == null)
		{
			_SEData = Resources.Load<SEData>( "ScriptableObject/SEData" );
		}

		return _SEData.ListSE.Find( x=> x.name == seName );
	}

	/// <summary>
	/// Ages every busy voice of every effect by the frame time. A voice whose hold time reaches 0
	/// or below goes back to stockList under its own index. For example, a slot held for 0.2 s is
	/// freed on the first frame where the summed deltaTime reaches 0.2.
	/// </summary>
	public void Update()
	{
		foreach( AudioClipInfo audioClipInfo in audioClips.Values )
		{
			// A fresh list is built rather than removing entries in place, because changing a List
			// while foreach walks it throws InvalidOperationException.
			List<SEInfo> stillPlayingList = new List<SEInfo>();
			foreach (var playingSe in audioClipInfo.playingList)
			{
				playingSe.curTime = playingSe.curTime - Time.deltaTime;
				if (playingSe.curTime > 0)
				{
					stillPlayingList.Add( playingSe );
				}
				else
				{
					audioClipInfo.stockList.Add( playingSe.index, playingSe );
				}
			}
			audioClipInfo.playingList = stillPlayingList;
		}

		return;
	}

	/// <summary>
	/// Sound is on when SOUND_CONFIG is 0 or was never saved (GetInt then returns the default 0).
	/// Any other stored value means off.
	/// </summary>
	public bool isSoundEnabled()
	{
		if (PlayerPrefs.GetInt( "SOUND_CONFIG", 0 ) == 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Stores 0 and starts looping BGM for the current stage. Momo, Turu and Hana each have their
	/// own track, and every other stage type gets BGM_sp_stage.
	/// </summary>
	public void enableSoundConfig()
	{
		PlayerPrefs.SetInt( "SOUND_CONFIG", 0 );
		if (StageManager.Instance.getStageType() == StageManager.StageType.Momo)
		{
			BgmManager.Instance.Play( "BGM_momotarou", true );
		}
		else if (StageManager.Instance.getStageType() == StageManager.StageType.Turu)
		{
			BgmManager.Instance.Play( "BGM_tsuru", true );
		}
		else if (StageManager.Instance.getStageType() == StageManager.StageType.Hana)
		{
			BgmManager.Instance.Play( "BGM_hanasaka", true );
		}
		else
		{
			BgmManager.Instance.Play( "BGM_sp_stage", true );
		}
	}

	/// <summary>
	/// Stores 1 and stops BGM at once. Effects already sounding on audioSource are not touched
	/// here.
	/// </summary>
	public void disableSoundConfig()
	{
		PlayerPrefs.SetInt( "SOUND_CONFIG", 1 );
		BgmManager.Instance.StopImmediately();
	}

	/// <summary>
	/// Coroutine that waits delay seconds, then calls playSE. playSE checks the sound setting again
	/// at that moment, so turning sound off during the wait keeps the effect silent.
	/// </summary>
	public IEnumerator playDelayedSE( string seName, float delay )
	{
		if (!isSoundEnabled())
		{
			yield return null;
		}

		yield return new WaitForSeconds( delay );
		playSE( seName, false );

		yield break;
	}

	/// <summary>
	/// Returns true when a free voice was taken and the clip started, and false when sound is off
	/// or every voice of the effect is busy. seName must be a registered key, since the dictionary
	/// indexer throws KeyNotFoundException otherwise.
	/// </summary>
	public bool playSE( string seName, bool isLoop = false )
	{
		if( !isSoundEnabled() )
		{
			return false;
		}
		AudioClipInfo audioClipInfo = audioClips[seName];

		if( audioClipInfo.clip == null )
		{
			// The loaded clip is cached on the entry, so the SEData lookup runs only on the first
			// play of each effect.
			audioClipInfo.clip = getAudioClip( seName );
		}
		// Recreates the host object if it has been destroyed. A new AudioSource is added only when
		// the old one is gone too.
		if( soundPlayerObj == null )
		{
			soundPlayerObj = new GameObject( "SoundControl" );
			if( audioSource == null )
			{
				audioSource = soundPlayerObj.AddComponent<AudioSource>();
			}
		}
		// Only true is ever written to loop here, so a non-looping call leaves the flag as it was.
		if (isLoop)
		{
			audioSource.loop = true;
		}

		// A voice is held for a tenth of the clip length. A 2-second clip keeps its slot busy for
		// 0.2 s, after which Update frees it.
		float duration = audioClipInfo.clip.length / 10.0f;

		if (audioClipInfo.stockList.Count > 0)
		{
			// Takes the free slot with the smallest index. For example, with slots 0 and 1 busy,
			// slot 2 is taken at volume initVolume·attenuate².
			var seInfo = audioClipInfo.stockList.Values[0];
			seInfo.curTime = duration;
			audioClipInfo.playingList.Add( seInfo );
			audioClipInfo.stockList.Remove( seInfo.index );

			// Looped play replaces the source's clip and ignores the slot volume. One-shot play
			// layers over whatever the source is already playing, at the slot's volume.
			if (isLoop)
			{
				audioSource.clip = audioClipInfo.clip;
				audioSource.Play();
			}
			else
			{
				audioSource.PlayOneShot( audioClipInfo.clip, seInfo.volume );
			}
			
			return true;
		}

		// Every slot is busy, so nothing plays until Update frees one.
		return false;
	}

	public bool isPlaying()
	{
		// True only while the source reports playing and its playback time is exactly 0.
		return audioSource.isPlaying && audioSource.time == 0.0f;
	}

	public void StopSE()
	{
		// Does nothing when no AudioSource has been created yet.
		if( audioSource != null )
		{
			audioSource.Stop();
		}
	}
}

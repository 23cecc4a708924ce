using UnityEngine.UI;
using System.Collections;
using UnityEngine;

[RequireComponent( typeof( SpriteRenderer ) )]
public class SpriteAnimation : MonoBehaviour
{
	private bool isInited;

	public delegate void OnFinished();

	// アニメーションに用いる連番画像
	public Sprite[] clip;

	/// <summary>
	/// アニメーションする時間間隔[sec]
	/// </summary>
	public float[] intervals;

	/// <summary>
	/// アニメーションする時間間隔[sec]
	/// </summary>
	public float interval;

	/// <summary>
	/// ループ処理するかどうか
	/// </summary>
	public bool isLoop;


	/// <summary>
	/// 終わった時にオブジェクトを破壊するかどうか
	/// </summary>
	public bool destroyOnFinished;

	/// <summary>
	/// 連番画像が終わった時のデリゲート
	/// </summary>
	public OnFinished onFinished;

	/// <summary>
	/// 画像を表示するImageオブジェクト
	/// </summary>
	[SerializeField]
	private Image animTargetImage;

	/// <summary>
	/// 現在表示しているピクチャのカウント
	/// </summary>
	private int currentClip;

	

	/// <summary>
	/// 初期化処理
	/// </summary>
	private void Awake()
	{
		// 破棄設定の場合は、連番画像終了デリゲートに破壊命令を追加
		if( destroyOnFinished )
		{
			onFinished += delegate()
			{
				Destroy( gameObject );
			};
		}
	}

	// Use this for initialization
	private void Start()
	{
	}

	public IEnumerator StartAnimation()
	{
		// 連番画像情報の初期化
		if( !isInited )
		{
			
			isInited = true;

		}
		currentClip = 0;

		// アニメーション
		while( true )
		{
			
				if( currentClip < clip.Length )
				{
					yield return new WaitForSeconds( intervals[currentClip] );
				}

			// 最終コマだったら
			if( currentClip >= clip.Length  )
			{
				// ループ設定の場合は、先頭に戻る
				if( isLoop )
				{
					currentClip = 0;
					yield return new WaitForSeconds( intervals[currentClip] );
				}

				// ループ設定でない場合は、アニメーションを終了
				else
				{
					break;
				}
			}

			// 連番画像をセットして、オブジェクトにあった大きさに変更
			animTargetImage.sprite = clip[currentClip];
			animTargetImage.SetNativeSize();

			// 次のコマへ
			currentClip++;
		}

		// 終了デリゲートが存在したら実行
		if( onFinished != null )
		{
			onFinished();
		}
	}

	public IEnumerator resetMain( float f_time )
	{
		yield return new WaitForSeconds( f_time );
		yield return null;
	}
}

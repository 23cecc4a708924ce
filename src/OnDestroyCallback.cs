using UnityEngine;
using System;

/// <summary>
/// オブザーバ的パターンで、インスペクタで設定できないイベントの購読を可能にする拡張メソッド
/// Extension methods to subscribe events that cannot be configured in the inspector
/// , with observer-patterns.
/// 
/// ■現状の挙動
/// 本クラスをAttachしたオブジェクトが消滅する直前に、publicな「AddOnDestroyCallback」を
/// 介して登録された処理(引数無し)が呼び出される
///
/// 【使用方法】
/// 「OnDestroyCallbackExtensions」を参照し、
/// gameObject.AddOnDestroyCallback(()=>Debug.Log("last observe"));
/// </summary>
public class OnDestroyCallback : MonoBehaviour
{
    private Action onDestroy;
    private void OnDestroy()
    {
        if (onDestroy != null)
        {
            onDestroy();
        }
    }
    /// <summary>
    /// 「OnDestroyCallback」コンポネントのAttachを保障した上での、
    /// 任意のデリゲートを登録する公開メソッド
    /// </summary>
    public static void AddOnDestroyCallback(GameObject gameObject, Action callback)
    {
        OnDestroyCallback onDestroyEvent = gameObject.GetComponent<OnDestroyCallback>();
        if (!onDestroyEvent)
        {
            onDestroyEvent = gameObject.AddComponent<OnDestroyCallback>();
            onDestroyEvent.hideFlags = HideFlags.HideAndDontSave;
        }
        onDestroyEvent.onDestroy += callback;
    }
}
public static class OnDestroyCallbackExtensions
{
    /// <summary>
    /// OnDestroy時の呼び出されるイベントを購読する拡張メソッド
    /// </summary>
    public static void AddOnDestroyCallback(this GameObject gameObject, Action callback)
    {
        OnDestroyCallback.AddOnDestroyCallback(gameObject, callback);
    }
}

/*
 * Calls an action once after a delay of the given number of seconds, using a UniRx timer.
 */
using System;
using UnityEngine;
using UniRx;

public static class CoroutineUtils
{
    // 一定時間経過したら関数を呼び出す                                                          
    public static void CallWaitForSeconds(float seconds, Action act)
    {
        Observable.Timer(TimeSpan.FromSeconds(seconds))
          .Subscribe(_=>
          {
              act();
          });
       
    }

    // 一定時間経過したら関数を呼び出す                                                          
    public static void CallWaitForSeconds(GameObject gameObject,float seconds, Action act)
    {
        Observable.Timer(TimeSpan.FromSeconds(seconds))
            .Subscribe(_ =>
            {
                act();
            })
            .AddTo(gameObject);
    }
}

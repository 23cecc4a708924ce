/*
 * Small stateless helpers that choose between two values or two objects from a single boolean.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using UniRx.Triggers;

//オブジェクトの切り替え関係を管理                                                                                        
public static class CondUtil
{
    //切り替え                                                     
    public static void ToggleStatus(ref bool target)
    {
        // The flag is passed by ref, so the flip changes the caller's own variable.
        target = !target;
    }

    //画像の切り替え                                                      
    public static Sprite GetImage(bool cond, Sprite onImage, Sprite offImage)
    {
        // This returns onImage when cond is true and offImage otherwise. Either sprite is passed
        // back as given, null included.
        if (cond)
        {
            return onImage;
        }
        return offImage;
    }


    //オブジェクトの表示と非表示の管理                                                                                       
    public static void GetActiveObject(bool cond, GameObject onObject, GameObject offObject)
    {
        // Exactly one of the two objects ends up active. If the same object is passed for both, it
        // ends inactive when cond is true and active when cond is false, because the second
        // SetActive call wins.
        if (cond)
        {
            onObject.SetActive(true);
            offObject.SetActive(false);
        }
        else
        {
            onObject.SetActive(false);
            offObject.SetActive(true);
        }
    }

    //サウンドの切り替え                                                                            
    public static string GetSound(bool cond, string onSound, string offSound)
    {
        if (cond)
        {
            return onSound;
        }
        return offSound;
    }

    //オブジェクトの状態の管理                                                                                        
    public static void ResetCondition()
    {
    }
}

/*
 * Holds a scene object's Type, facing and LeanTween id, lets its tween be paused and resumed, and
 * toggles the imgKemuri image.
 */
using UnityEngine;
using UnityEngine.UI;

public class PutObjAction : MonoBehaviour {
    public int id;
    public enum Type
    {
        Inu, Saru, Kiji, Namakeoni, Zaihou, Keito, Pagu, Niwatori, Gorira, Momotarou
    }
    public enum Direction
    {
        /// <summary>
        /// LEFT and RIGHT take 0 and 1; NONE is -1 and is the default.
        /// </summary>
        LEFT, RIGHT, NONE = -1
    }
    public Direction ObjDirection = Direction.NONE;
    public Type ObjType;
	
    public void SetType(int typeid)
    {
        // The int maps by enum order: 0 is Inu and 9 is Momotarou.
        ObjType = (Type)typeid;
    }
    public void SetType(Type _type)
    {
        ObjType = _type;
    }

    public int LeanId = 0;
    public void PauseMove(Vector3 pos)
    {
        LeanTween.pause(LeanId);
        // ResumeMove restores this stored position, so the object snaps back to the point passed
        // here.
        originPos = pos;
    }
    public void ResumeMove()
    {
        LeanTween.resume(LeanId);
        transform.position = originPos;
    }

    Vector3 originPos = new Vector3();
    [SerializeField]
    Image imgKemuri;
    [SerializeField]
    Image objImage;

    public void ShowKemuriImage()
    {
        imgKemuri.gameObject.SetActive(true);
    }

    public void HideKemuriImage()
    {
        SoundControl.Instance.playSE("s_hazure");
        imgKemuri.gameObject.SetActive(false);
    }
}

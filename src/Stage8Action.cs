/*
 * Runs a river-sorting stage where ten objects, one per type id 0 to 9, are spawned one at a time
 * and tweened down the river, and the player drags each onto the left or right bank.
 * ItemUseAction, registered with ActionManager in OnEnable, routes drops to setFlowObjectLeft or
 * setFlowObjectRight. Those methods fill a free bank slot, and the caller bumps setCount. Objects
 * that finish their tween are destroyed and counted in destroyCount. Once all objects are
 * accounted for, checkObject chooses between showClearMark and doGO, and doGO picks a game-over
 * sequence from the types sitting on the left bank.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using UniRx;
using UniRx.Triggers;

public class Stage8Action : MonoBehaviour
{
    [SerializeField] private GameObject prefObjFlow;
    [SerializeField] private GameObject obj_flow_start_target;
    [SerializeField] private GameObject obj_flow_target;
    [SerializeField] private GameObject obj_flow_parent;

    /// <summary>
    /// Fixed bank slots: an inactive slot is free, and an active one shows a placed object whose
    /// type is held in its PutObjAction. A slot keeps its last type after it is deactivated.
    /// </summary>
    [SerializeField] private List<GameObject> listObjLeft;
    [SerializeField] private List<GameObject> listObjRight;

    /// <summary>
    /// Pool of type ids not yet spawned, refilled with 0 to 9 in Awake and OnEnable and drawn from
    /// by createFlowObj. An empty pool is what stops spawning and lets checkSetItems act.
    /// </summary>
    private List<int> listItemType;

    /// <summary>
    /// Objects that reached the end of the river without being placed. It is incremented in the
    /// tween completion callback, about one second before the object is actually destroyed.
    /// </summary>
    private int destroyCount;
    /// <summary>
    /// River objects placed on either bank; moving an object between banks leaves it unchanged.
    /// setCount + destroyCount is how many spawned objects are resolved.
    /// </summary>
    private int setCount;

    /// <summary>
    /// Keeps doGO from starting a second game-over sequence; nothing in this class resets it.
    /// </summary>
    private bool isGameOver;

    [SerializeField] private GameObject clearEffect;

    [SerializeField] private ImageData _imageData;

    private MaskedWindow gameOverMask = null;

    [SerializeField]
    private ItemManager itemManager;

    //clear
    private ClearManager clearManager = null;

    //gameover
    private GameOverManager gameOverManager = null;

    //スクロール制御
    private SnapScrollRect snapScroll;

    /// <summary>
    /// Awake runs before the first OnEnable, so the pool and counters set here are set again there.
    /// The lookups below dereference objects tagged Manager, MaskWindow and snapScroll without null
    /// checks, so those objects must exist in the scene.
    /// </summary>
    public void Awake()
    {
        listItemType = new List<int>()
        {
            0,

            1,

            2,

            3,

            4,

            5,

            6,

            7,

            8,

            9,
        };
        destroyCount = 0;
        setCount = 0;

        //bgm
        if (BgmManager.Instance == null)
        {
            // Created on demand so that BgmManager.Instance and StageManager.Instance can be used
            // below and in OnEnable.
            GameObject bgmManagerSrc = new GameObject("BgmManager");
            bgmManagerSrc.AddComponent<BgmManager>();
            BgmManager.Instance.DebugMode = false;
        }

        //state
        if (StageManager.Instance == null)
        {
            GameObject stageManagerSrc = new GameObject("StageManager");
            stageManagerSrc.AddComponent<StageManager>();
        }
        var managerObj = GameObject.FindGameObjectWithTag("Manager");
        if (clearManager == null)
        {
            clearManager = managerObj.GetComponent<ClearManager>();
        }
        if (gameOverManager == null)
        {
            gameOverManager = managerObj.GetComponent<GameOverManager>();
        }

        if (gameOverMask == null)
        {
            gameOverMask = GameObject.FindGameObjectWithTag("MaskWindow").GetComponent<MaskedWindow>();
        }

        if (snapScroll == null)
        {
            snapScroll = GameObject.FindGameObjectWithTag("snapScroll").GetComponent<SnapScrollRect>();
        }

        SoundControl.Instance.playSE("s_river", false);
    }

    void OnDisable()
    {
    }

    /// <summary>
    /// Restarts the round whenever the component is enabled: refills the pool, zeroes both
    /// counters, starts the stage BGM and registers ItemUseAction for drops.
    /// </summary>
    private void OnEnable()
    {
        listItemType = new List<int>()
        {
            0,

            1,

            2,

            3,

            4,

            5,

            6,

            7,

            8,

            9,
        };
        destroyCount = 0;
        setCount = 0;
        //BGM
        BgmManager.Instance.Play("BGM_momotarou", true);
        ///アイテム使用を登録
        var manager = GameObject.FindGameObjectWithTag("Manager");
        if(manager != null)
        {
            manager.GetComponent<ActionManager>().AddAction(ItemUseAction);
        }

        //最初のオブジェクトはフレーム２つ目に生成したいので適当な処理を挟む
        var observable = this.UpdateAsObservable().First(x => this.canCreateFlowObj() == true).Subscribe(x =>
        {
            // Fires on the first Update in which the pool is non-empty. First ends the
            // subscription after that one value, so this spawns a single object, and AddTo ties
            // the subscription to this component's lifetime.
            this.createFlowObj();
        })
        .AddTo(this);

        // Spawns another object every four seconds while ids remain, so the tenth object appears
        // about 36 seconds after the first. After the pool empties, the timer keeps ticking but
        // does nothing.
        Observable.Interval(System.TimeSpan.FromSeconds(4))
                .Subscribe(x =>
                {
                    if (this.canCreateFlowObj() == true)
                    {
                        this.createFlowObj();
                    }
                })
                .AddTo(this);

    }

    /// <summary>
    /// True while the pool still holds undrawn type ids; both spawn paths check it before calling
    /// createFlowObj.
    /// </summary>
    private bool canCreateFlowObj()
    {
        bool canCreate = false;
        if(listItemType.Count > 0)
        {
            canCreate = true;
        }
        return canCreate;
    }

    /// <summary>
    /// Special ending for the left-bank Momotarou object go, with delays measured from this call:
    /// SE stops at 0.5 s, the kemuri image shows and s_growth plays at 1 s, the sprite becomes
    /// m94_tanuki at 3 s, kemuri hides at 4 s and doGameOver(13) runs at 5 s.
    /// </summary>
    private void effectMomotaro(GameObject go)
    {
        CoroutineUtils.CallWaitForSeconds(0.5f, () =>
        {
            SoundControl.Instance.StopSE();
        });
        CoroutineUtils.CallWaitForSeconds(1f, () =>
        {
            go.GetComponent<PutObjAction>().ShowKemuriImage();
        });
        CoroutineUtils.CallWaitForSeconds(1f, () =>
        {
            SoundControl.Instance.playSE("s_growth", false);
        });
        CoroutineUtils.CallWaitForSeconds(3f, () =>
        {
            go.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m94_tanuki");
        });
        CoroutineUtils.CallWaitForSeconds(4f, () =>
        {
            go.GetComponent<PutObjAction>().HideKemuriImage();
        });
        CoroutineUtils.CallWaitForSeconds(5f, () =>
        {
            gameOverManager.doGameOver(13);
        });
    }

    /// <summary>
    /// Picks a game-over sequence in this priority. Any active Niwatori, Pagu, Keito or Gorira on
    /// the left gives the standard failure. Otherwise, if the left holds Momotarou, Inu, Saru,
    /// Kiji, Namakeoni and Zaihou and nothing floated away, the Momotarou ending plays. Anything
    /// else gives the standard failure too.
    /// </summary>
    private void doGO()
    {
        if (!isGameOver)
        {
            isGameOver = true;
            gameOverMask.Show();
            if (isSetTargetObject(PutObjAction.Type.Niwatori)
                || isSetTargetObject(PutObjAction.Type.Pagu)
                || isSetTargetObject(PutObjAction.Type.Keito)
                || isSetTargetObject(PutObjAction.Type.Gorira))
            {
                // Standard failure timeline: stop the current SE at 0.5 s, play s_hazure at 1.5 s,
                // then doGameOver(48) at 2.5 s; the final else branch repeats it exactly.
                CoroutineUtils.CallWaitForSeconds(0.5f, () =>
                {
                    SoundControl.Instance.StopSE();
                });
                CoroutineUtils.CallWaitForSeconds(1.5f, () =>
                {
                    SoundControl.Instance.playSE("s_hazure", false);
                });
                CoroutineUtils.CallWaitForSeconds(2.5f, () =>
                {
                    gameOverManager.doGameOver(48);
                });
            }
            else if(isMomotaroLeft()
                && isSetTargetObject(PutObjAction.Type.Inu)
                && isSetTargetObject(PutObjAction.Type.Saru)
                && isSetTargetObject(PutObjAction.Type.Kiji)
                && isSetTargetObject(PutObjAction.Type.Namakeoni)
                && isSetTargetObject(PutObjAction.Type.Zaihou)
                && destroyCount == 0)
            {
                // Hands the first left slot whose stored type is Momotarou to effectMomotaro,
                // which animates that slot in place.
                for(int i = 0; i < listObjLeft.Count; i++)
                {
                    if (listObjLeft[i].GetComponent<PutObjAction>().ObjType == PutObjAction.Type.Momotarou)
                    {
                        effectMomotaro(listObjLeft[i]);
                        break;
                    }
                }
            }
            //ハズレ音 terget_se→hazureなど
            else
            {
                CoroutineUtils.CallWaitForSeconds(0.5f, () =>
                {
                    SoundControl.Instance.StopSE();
                });
                CoroutineUtils.CallWaitForSeconds(1.5f, () =>
                {
                    SoundControl.Instance.playSE("s_hazure", false);
                });
                CoroutineUtils.CallWaitForSeconds(2.5f, () =>
                {
                    gameOverManager.doGameOver(48);
                });
            }
        }
    }

    /// <summary>
    /// Spawns one river object at the start marker under the flow parent, gives it a type from the
    /// pool and sends it toward the end marker.
    /// </summary>
    private void createFlowObj()
    {
        GameObject flowing_object = Instantiate(
                prefObjFlow, obj_flow_start_target.transform.position, Quaternion.identity, obj_flow_parent.transform
            );

        // Takes 15 seconds to reach the end marker's local Y. On arrival the object is counted as
        // lost at once and destroyed a second later; checkSetItems is hooked to that destruction,
        // so the check sees destroyCount already including it.
        var seq = LeanTween.moveLocalY(flowing_object, obj_flow_target.transform.localPosition.y, 15f)
                                                             .setOnComplete(() =>
                                                             {
                                                                 flowing_object.AddOnDestroyCallback(checkSetItems);
                                                                 Destroy(flowing_object, 1f);
                                                                 destroyCount++;
                                                             });
        var id = seq.id;

        PutObjAction objAction = flowing_object.GetComponent<PutObjAction>();
        objAction.LeanId = id;
        // Draws the type id from the pool; its sprite and PutObjAction type both come from this
        // id.
        var typeId = listItemType.PopRandomElement();
        objAction.SetType(typeId);
        // id records how many objects had been lost at spawn time, so objects spawned before any
        // loss all get 0.
        objAction.id = destroyCount;

        // River sprites come from Const.TypeIdToImage, while banked copies use the ground table in
        // setGroundObjImage.
        setObjImage(flowing_object, typeId);

    }

    /// <summary>
    /// Runs when a lost object is destroyed and acts only after all ids are drawn. Game over
    /// follows once setCount + destroyCount reaches 10, e.g. 7 placed and 3 lost; while objects are
    /// still on the river the sum is lower and nothing happens yet.
    /// </summary>
    private void checkSetItems()
    {
       if(listItemType.Count == 0)
        {
            if (checkObject())
            {
                showClearMark();
            }
            else if(setCount + destroyCount >= 10)
            {
                doGO();
            }
        }
    }

    /// <summary>
    /// Decides a clear. It returns false if any object floated away, or if an active left slot
    /// holds Keito, Pagu, Niwatori, Gorira or Momotarou. Otherwise it returns true, including for
    /// an empty left bank; the right bank is never inspected.
    /// </summary>
    private bool checkObject()
    {
        if (destroyCount > 0)
        {
            return false;
        }

        for (int i = 0; i < listObjLeft.Count; i++)
        {
            if (!listObjLeft[i].activeSelf) continue;
            if (listObjLeft[i].GetComponent<PutObjAction>().ObjType == PutObjAction.Type.Keito)
            {
                return false;
            }
            else if (listObjLeft[i].GetComponent<PutObjAction>().ObjType == PutObjAction.Type.Pagu)
            {
                return false;
            }
            else if (listObjLeft[i].GetComponent<PutObjAction>().ObjType == PutObjAction.Type.Niwatori)
            {
                return false;
            }
            else if (listObjLeft[i].GetComponent<PutObjAction>().ObjType == PutObjAction.Type.Gorira)
            {
                return false;
            }
            else if (listObjLeft[i].GetComponent<PutObjAction>().ObjType == PutObjAction.Type.Momotarou)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// True when an active left slot holds Momotarou. Inactive slots are skipped because they may
    /// still carry the type of an object that was moved away.
    /// </summary>
    private bool isMomotaroLeft()
    {
        for (int i = 0; i < listObjLeft.Count; i++)
        {
            if (listObjLeft[i].activeSelf)
            {
                if(listObjLeft[i].GetComponent<PutObjAction>().ObjType == PutObjAction.Type.Momotarou)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// True when any active left slot holds the given type; the loop keeps scanning after a match
    /// without changing the result.
    /// </summary>
    private bool isSetTargetObject(PutObjAction.Type type)
    {
        bool result = false;
        for (int i = 0; i < listObjLeft.Count; i++)
        {
            if (listObjLeft[i].activeSelf) {
                if (listObjLeft[i].GetComponent<PutObjAction>().ObjType == type)
                {
                    result = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Sets the river sprite for the type id and resizes the Image to the sprite's native size;
    /// typeid must be present in Const.TypeIdToImage.
    /// </summary>
    private void setObjImage(GameObject objFlow, int typeid)
    {
        objFlow.GetComponent<Image>().sprite = _imageData.GetObjectSprite(Const.TypeIdToImage[typeid]);
        objFlow.GetComponent<Image>().SetNativeSize();
    }

    private void setGroundObjImage(GameObject objFlow, int typeid)
    {
        objFlow.GetComponent<Image>().sprite = _imageData.GetObjectSprite(Const.TypeIdToGroundImage[typeid]);
        objFlow.GetComponent<Image>().SetNativeSize();
    }

    /// <summary>
    /// Picks up the kanaduti item: plays s_get, hands the item to ItemManager and shows its popup,
    /// leaving the mask shown.
    /// </summary>
    public void OnTapKanaduti()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get", false);
        itemManager.OnTappedItem("item/kanaduti");
        itemManager.getItemPopup("m31_kanaduti_pop");
    }

    /// <summary>
    /// Stops BGM and SE immediately, plays the clear-mark sound and reports stage 8 cleared 1.5 s
    /// later.
    /// </summary>
    public void OnTapClear()
    {
        BgmManager.Instance.StopImmediately();
        SoundControl.Instance.StopSE();
        SoundControl.Instance.playSE("s_cl_mark2", false);

        CoroutineUtils.CallWaitForSeconds(1.5f, () =>
        {
            clearManager.doClear(8,8);
        });
    }

    /// <summary>
    /// Clear timeline from this call: the mask shows at once and SE stops at 1.2 s. At 1.5 s the
    /// mask hides, clearEffect appears and s_seikai plays, and s_panpaka follows at 2 s.
    /// </summary>
    private void showClearMark()
    {
        gameOverMask.Show();
        CoroutineUtils.CallWaitForSeconds(1.2f, () =>
        {
            SoundControl.Instance.StopSE();
        });
        CoroutineUtils.CallWaitForSeconds(1.5f, () =>
        {
            gameOverMask.Hide();
            clearEffect.SetActive(true);
        });
        CoroutineUtils.CallWaitForSeconds(1.5f, () =>
        {
            SoundControl.Instance.playSE("s_seikai", false);
        });

        CoroutineUtils.CallWaitForSeconds(2f, () =>
        {
            SoundControl.Instance.playSE("s_panpaka", false);
        });
    }

    /// <summary>
    /// Deactivates the first left slot whose stored type matches, whether active or not;
    /// setFlowObjectRight uses it when an object crosses to the right bank.
    /// </summary>
    private void removeFromLeft(PutObjAction.Type _type)
    {
        for(int i = 0; i < listObjLeft.Count; i++) {
            if (listObjLeft[i].GetComponent<PutObjAction>().ObjType == _type)
            {
                listObjLeft[i].SetActive(false);
                break;
            }
        }
    }

    private void removeFromRight(PutObjAction.Type _type)
    {
        for (int i = 0; i < listObjRight.Count; i++)
        {
            if (listObjRight[i].GetComponent<PutObjAction>().ObjType == _type)
            {
                listObjRight[i].SetActive(false);
                break;
            }

        }
    }

    /// <summary>
    /// Puts targetObj's type in the first free left slot, with LEFT direction and its ground
    /// sprite, and clears that type from the right bank. isRemove is true for a move from the right
    /// bank: targetObj is then a right slot and is kept rather than destroyed. If no left slot is
    /// free, only the sound plays.
    /// </summary>
    public void setFlowObjectLeft(GameObject targetObj, bool isRemove = false)
    {
        gameOverMask.Show();
        PutObjAction targetScript = targetObj.GetComponent<PutObjAction>();
        // The placement sound is looked up in SEConst.ST8ST_SEDic by the object's type value.
        SoundControl.Instance.playSE(SEConst.ST8ST_SEDic[(int)targetScript.ObjType], false);

        for (int i = 0; i < listObjLeft.Count; i++)
        {
            if (!listObjLeft[i].activeSelf)
            {
                var action = listObjLeft[i].GetComponent<PutObjAction>();
                action.SetType(targetScript.ObjType);
                action.ObjDirection = PutObjAction.Direction.LEFT;
                setGroundObjImage(listObjLeft[i], (int)action.ObjType);
                listObjLeft[i].SetActive(true);
                removeFromRight(action.ObjType);
                break;
            }
        }
        gameOverMask.Hide();
        if (!isRemove)
        {
            targetObj.SetActive(false);
            Destroy(targetObj);
            // ItemUseAction increments setCount only after this returns, so the object just placed
            // is not yet counted. A sum of 9 therefore means it was the last one, e.g. 6 earlier
            // placements plus 3 lost.
            if (setCount + destroyCount >= 9)
            {
                if (checkObject())
                {
                    showClearMark();
                }
                else
                {
                    doGO();
                }
            }
        }

    }

    /// <summary>
    /// Mirror of setFlowObjectLeft for the right bank: fills the first free right slot with RIGHT
    /// direction, clears that type from the left, and runs the same end-of-round check at 9.
    /// </summary>
    public void setFlowObjectRight(GameObject targetObj, bool isReMove = false)
    {
        gameOverMask.Show();
        PutObjAction targetScript = targetObj.GetComponent<PutObjAction>();
        SoundControl.Instance.playSE(SEConst.ST8ST_SEDic[(int)targetScript.ObjType], false);
        for (int i = 0; i < listObjRight.Count; i++)
        {
            if (!listObjRight[i].activeSelf)
            {
                var action = listObjRight[i].GetComponent<PutObjAction>();
                action.SetType(targetScript.ObjType);
                action.ObjDirection = PutObjAction.Direction.RIGHT;
                setGroundObjImage(listObjRight[i], (int)action.ObjType);
                listObjRight[i].SetActive(true);

                removeFromLeft(action.ObjType);
                break;
            }
        }
        gameOverMask.Hide();
        if (!isReMove)
        {
            targetObj.SetActive(false);
            Destroy(targetObj);

            if (setCount + destroyCount >= 9)
            {
                if (checkObject())
                {
                    showClearMark();
                }
                else
                {
                    doGO();
                }
            }
        }
    }

    /// <summary>
    /// A drop counts only with tag flow, and a bank accepts it only while fewer than 7 of its slots
    /// are active. Direction NONE means the object is still in the river, so it is placed and
    /// setCount grows. A drop from the opposite bank moves the object without counting, and a drop
    /// onto its own bank is ignored.
    /// </summary>
    public void ItemUseAction(string self, string target, string tag, string targetTag, GameObject targetObj)
    {
        if (tag == "flow" && target == "drop_area_left"
                         && listLeftActiveCount() < 7)
        {
            if (targetObj.GetComponent<PutObjAction>().ObjDirection == PutObjAction.Direction.NONE)
            {
                setFlowObjectLeft(targetObj);
                setCount++;
            }
            else if (targetObj.GetComponent<PutObjAction>().ObjDirection == PutObjAction.Direction.RIGHT)
            {
                setFlowObjectLeft(targetObj, true);
            }
        }
        else if (tag == "flow" && target == "drop_area_right"
                            && listRightActiveCount() < 7)
        {
            if (targetObj.GetComponent<PutObjAction>().ObjDirection == PutObjAction.Direction.NONE)
            {
                setFlowObjectRight(targetObj);
                setCount++;
            }
            else if (targetObj.GetComponent<PutObjAction>().ObjDirection == PutObjAction.Direction.LEFT)
            {
                setFlowObjectRight(targetObj, true);
            }
        }
    }

    /// <summary>
    /// Number of objects the left bank currently holds, compared against the limit of 7 in
    /// ItemUseAction; listRightActiveCount does the same for the right.
    /// </summary>
    private int listLeftActiveCount()
    {
        int count = 0;
        for (int i = 0; i < listObjLeft.Count; i++)
        {
            if (listObjLeft[i].activeSelf)
            {
                count += 1;
            }
        }

        return count;
    }

    private int listRightActiveCount()
    {
        int count = 0;
        for (int i = 0; i < listObjRight.Count; i++)
        {
            if (listObjRight[i].activeSelf)
            {
                count += 1;
            }
        }

        return count;
    }
}

/*
 * Runs one puzzle stage. Tap handlers add items through itemManager. ItemUseAction, registered
 * with the ActionManager in OnEnable, sends each item-on-target use to a use method. The solution
 * chain is: hasami on target_hasami (cut animation, yields kami); kami, then fude, on target_kami
 * (yields tegami); tegami on obj_ninja, which lets the ninja be collected; ninja on setarea_ninja,
 * which after its smoke sequence makes the tono tappable; and tono on setarea_tono, which ends in
 * the clear mark. The flags cond_UseTegami and cond_CanTapTono carry state between steps. Tapping
 * the grass, obj_ijiwaru, or the ninja too early ends the game.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Stage23Action : MonoBehaviour
{
    [SerializeField] private GameObject obj_tono;
    [SerializeField] private GameObject obj_ijiwaru;
    [SerializeField] private GameObject target_ijiwaru;

    [SerializeField] private GameObject obj_fude;
    [SerializeField] private GameObject obj_ninja_set;
    [SerializeField] private GameObject obj_tegami_ninja;
    [SerializeField] private GameObject target_tono_tegami;
    [SerializeField] private GameObject obj_kemuri;
    [SerializeField] private GameObject panelHeader;
    [SerializeField] private GameObject obj_ninja;
    [SerializeField] private GameObject target_ninja;
    [SerializeField] private GameObject obj_hasami;
    [SerializeField] private GameObject obj_tono_set;

    [SerializeField] private GameObject obj_hebi;
    [SerializeField] private GameObject target_hebi;

    [SerializeField] private GameObject obj_hasami1;
    [SerializeField] private GameObject obj_hasami2;
    [SerializeField] private GameObject obj_hasami3;
    [SerializeField] private GameObject obj_hasami4;

    [SerializeField] private GameObject obj_hasami1_end;
    [SerializeField] private GameObject obj_hasami2_end;
    [SerializeField] private GameObject obj_hasami3_end;
    [SerializeField] private GameObject obj_hasami4_end;
    [SerializeField] private GameObject obj_cutarea;

    [SerializeField] private GameObject obj_kami_set;
    [SerializeField] private GameObject target_kami;
    [SerializeField] private GameObject obj_fude_set;
    [SerializeField] private GameObject target_fude1;
    [SerializeField] private GameObject target_fude2;
    [SerializeField] private GameObject target_fude3;

    [SerializeField] private GameObject clearEffect;

    [SerializeField] private ImageData _imageData;

    /// <summary>
    /// Set when useTegami's ninja move completes; it switches OnTapNinja from game over to item
    /// pickup.
    /// </summary>
    private bool cond_UseTegami;
    /// <summary>
    /// Set at the end of doNinja; until then OnTapTono does nothing.
    /// </summary>
    private bool cond_CanTapTono;

    private MaskedWindow gameOverMask;

    [SerializeField] ItemManager itemManager;
    ClearManager clearManager;
    GameOverManager gameOverManager;
    SnapScrollRect snapScroll;

    /// <summary>
    /// Creates the BgmManager and StageManager singletons when missing, because OnEnable plays BGM
    /// right after Awake. Objects tagged Manager, MaskWindow and snapScroll must exist in the
    /// scene, and each field is filled only while still null.
    /// </summary>
    public void Awake()
    {
        if (BgmManager.Instance == null)
        {
            GameObject go = new GameObject("BgmManager");
            go.AddComponent<BgmManager>();
            BgmManager.Instance.DebugMode = false;
        }

        if (StageManager.Instance == null)
        {
            GameObject go = new GameObject("StageManager");
            go.AddComponent<StageManager>();
        }

        GameObject manager = GameObject.FindGameObjectWithTag("Manager");
        if (clearManager == null)
        {
            clearManager = manager.GetComponent<ClearManager>();
        }

        if (gameOverManager == null)
        {
            gameOverManager = manager.GetComponent<GameOverManager>();
        }

        if (gameOverMask == null)
        {
            gameOverMask = GameObject.FindGameObjectWithTag("MaskWindow").GetComponent<MaskedWindow>();
        }

        if (snapScroll == null)
        {
            snapScroll = GameObject.FindGameObjectWithTag("snapScroll").GetComponent<SnapScrollRect>();
        }
    }

    private void OnDisable()
    {
    }
    private void OnEnable()
    {
        BgmManager.Instance.Play("BGM_hanasaka", true);

        GameObject manager = GameObject.FindGameObjectWithTag("Manager");

        if (manager != null)
        {
            // If no object is tagged Manager, registration is skipped and item uses are never
            // routed here.
            manager.GetComponent<ActionManager>().AddAction(ItemUseAction);
        }
    }

    /// <summary>
    /// Unlike the other pickups, this one adds item/kine without hiding any scene object.
    /// </summary>
    public void OnTapKine()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");

        itemManager.OnTappedItem("item/kine");
        itemManager.getItemPopup("m173_kine_pop");
    }

    public void OnTapIjiwaru()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_pon");
        CoroutineUtils.CallWaitForSeconds(1, () =>
        {
            gameOverManager.doGameOver(46);
        });
    }

    public void OnTapKusa1()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_pon");

        obj_ijiwaru.SetActive(true);
        // obj_ijiwaru slides to target_ijiwaru's y in 0.3 s. The game ends with code 27 one second
        // after it arrives, about 1.3 s after the tap.
        LeanTween.moveLocalY(obj_ijiwaru, target_ijiwaru.transform.localPosition.y, 0.3f).setOnComplete(() =>
        {
            CoroutineUtils.CallWaitForSeconds(1, () =>
            {
                gameOverManager.doGameOver(27);
            });
        });
    }

    public void OnTapKusa2()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_snake");

        obj_hebi.SetActive(true);
        // Same pattern as OnTapKusa1, but a 0.5 s slide on x and game-over code 28, about 1.5 s
        // after the tap.
        LeanTween.moveLocalX(obj_hebi, target_hebi.transform.localPosition.x, 0.5f).setOnComplete(() =>
        {
            CoroutineUtils.CallWaitForSeconds(1, () =>
            {
                gameOverManager.doGameOver(28);
            });
        });
    }

    public void OnTapNinja()
    {
        // Before the letter has been used, the ninja drops in and the game ends with code 33.
        // Afterwards the same tap hides the ninja and grants item/ninja.
        if (!cond_UseTegami)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_ninjya");

            obj_ninja.SetActive(true);
            LeanTween.moveLocalY(obj_ninja, target_ninja.transform.localPosition.y, 0.5f).setOnComplete(() =>
            {
                CoroutineUtils.CallWaitForSeconds(1, () =>
                {
                    gameOverManager.doGameOver(33);
                });
            });
        }
        else
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_ninjya");
            obj_ninja.SetActive(false);
            itemManager.OnTappedItem("item/ninja");
            itemManager.getItemPopup("m175_ninjya_pop");
        }
    }

    public void OnTapFude()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");

        // The fude collected here is what useFude needs on target_kami.
        obj_fude.SetActive(false);
        itemManager.OnTappedItem("item/fude");
        itemManager.getItemPopup("m174_fude_pop");
    }

    public void OnTapTono()
    {
        // Ignored until doNinja sets cond_CanTapTono.
        if (cond_CanTapTono)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_tono_put");

            obj_tono.SetActive(false);
            itemManager.OnTappedItem("item/tono");
            itemManager.getItemPopup("c57_tono5_pop");
        }
    }

    public void OnTapHasami()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_get");

        // The hasami collected here is consumed by useHasami on target_hasami.
        obj_hasami.SetActive(false);
        itemManager.OnTappedItem("item/hasami");
        itemManager.getItemPopup("m176_hasami_pop");
    }

    public void OnTapClear()
    {
        SoundControl.Instance.playSE("s_cl_mark");

        CoroutineUtils.CallWaitForSeconds(1.5f, () =>
        {
            // Reports the clear with 23, 23 after 1.5 s.
            clearManager.doClear(23, 23);
        });
    }

    private void showClearMark()
    {
        gameOverMask.Hide();
        SoundControl.Instance.playSE("s_cl_appearance");
        clearEffect.SetActive(true);
    }

    private void useHasami()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_hasami");

        // Four 0.8 s tweens run one after another, alternating Y and X moves of obj_hasami1 to
        // obj_hasami4 toward their _end markers, about 3.2 s in total. Only the last completion
        // grants item/kami, enables obj_cutarea and hides the mask.
        obj_hasami1.SetActive(true);
        LeanTween.moveLocalY(obj_hasami1, obj_hasami1_end.transform.localPosition.y, 0.8f).setOnComplete(() =>
        {
            setWait(0.3f);
            obj_hasami1.SetActive(false);
            obj_hasami2.SetActive(true);
            LeanTween.moveLocalX(obj_hasami2, obj_hasami2_end.transform.localPosition.x, 0.8f).setOnComplete(() =>
            {
                setWait(0.3f);
                obj_hasami2.SetActive(false);
                obj_hasami3.SetActive(true);
                LeanTween.moveLocalY(obj_hasami3, obj_hasami3_end.transform.localPosition.y, 0.8f).setOnComplete(() =>
                {
                    setWait(0.3f);
                    obj_hasami3.SetActive(false);
                    obj_hasami4.SetActive(true);
                    LeanTween.moveLocalX(obj_hasami4, obj_hasami4_end.transform.localPosition.x, 0.8f).setOnComplete(() =>
                    {
                        setWait(0.3f);
                        obj_hasami4.SetActive(false);

                        SoundControl.Instance.playSE("s_get");
                        itemManager.OnTappedItem("item/kami");
                        itemManager.getItemPopup("m177_kami_pop");
                        obj_cutarea.SetActive(true);
                        gameOverMask.Hide();
                    });
                });
            });
        });
        // This runs as soon as the first tween is scheduled, not after the chain, because the
        // LeanTween calls return at once.
        itemManager.deleteItem("item/hasami");
    }

    private void setWait(float time)
    {
        StartCoroutine(doWait(time));
    }

    IEnumerator doWait(float time)
    {
        yield return new WaitForSeconds(time);
    }

    private void useKami()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_put");

        itemManager.deleteItem("item/kami");
        // An active obj_kami_set is the condition useFude checks before the fude can be used.
        obj_kami_set.SetActive(true);

        gameOverMask.Hide();
    }

    private void useFude()
    {
        // The fude works only on placed paper. It moves over 0.3 s each to target_fude1's y,
        // target_fude2's full local position, and target_fude3's y, then finishFude runs.
        if (obj_kami_set.activeSelf)
        {
            gameOverMask.Show();
            SoundControl.Instance.playSE("s_fude");

            obj_fude_set.SetActive(true);
            LeanTween.moveLocalY(obj_fude_set, target_fude1.transform.localPosition.y, 0.3f).setOnComplete(() =>
            {
                LeanTween.moveLocal(obj_fude_set, target_fude2.transform.localPosition, 0.3f).setOnComplete(() =>
                {
                    LeanTween.moveLocalY(obj_fude_set, target_fude3.transform.localPosition.y, 0.3f).setOnComplete(() =>
                    {
                        StartCoroutine(finishFude());
                    });
                });
            });
        }
    }

    /// <summary>
    /// One second after the last stroke, the paper and fude are hidden, item/fude is removed, and
    /// item/tegami is granted with its popup.
    /// </summary>
    IEnumerator finishFude()
    {
        yield return new WaitForSeconds(1f);
        obj_kami_set.SetActive(false);
        obj_fude_set.SetActive(false);
        itemManager.deleteItem("item/fude");

        SoundControl.Instance.playSE("s_tegami");
        itemManager.OnTappedItem("item/tegami");
        itemManager.getItemPopup("m179_tegami_pop");
    }

    private void useTegami()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_tegami");

        itemManager.deleteItem("item/tegami");
        // cond_UseTegami is set only in the completion callback, so a tap on the ninja during this
        // 0.5 s move still takes OnTapNinja's game-over branch.
        LeanTween.moveLocalY(obj_ninja, target_ninja.transform.localPosition.y, 0.5f).setOnComplete(() =>
        {
            cond_UseTegami = true;
            gameOverMask.Hide();
        });
    }

    private void useNinja()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_ninjya");

        obj_ninja_set.SetActive(true);
        itemManager.deleteItem("item/ninja");

        // startNinja continues the sequence while the mask stays shown.
        StartCoroutine(startNinja());
    }
    /// <summary>
    /// Timeline: wait 1 s, then the letter is shown and moved to target_tono_tegami over 0.5 s.
    /// doNinja then shows smoke after 2 s, hides the letter and the ninja set 1 s later, and after
    /// one more second hides the smoke, sets cond_CanTapTono and hides the mask. That is about 5.5
    /// s after the item is used.
    /// </summary>
    IEnumerator startNinja()
    {
        yield return new WaitForSeconds(1);
        obj_tegami_ninja.SetActive(true);
        SoundControl.Instance.playSE("s_tegami");
        LeanTween.moveLocal(obj_tegami_ninja, target_tono_tegami.transform.localPosition, 0.5f).setOnComplete(() =>
        {
            StartCoroutine(doNinja());
        });
    }

    IEnumerator doNinja()
    {
        yield return new WaitForSeconds(2);
        obj_kemuri.SetActive(true);
        SoundControl.Instance.playSE("s_doron");

        yield return new WaitForSeconds(1);
        obj_tegami_ninja.SetActive(false);
        obj_ninja_set.SetActive(false);

        yield return new WaitForSeconds(1);
        obj_kemuri.SetActive(false);
        cond_CanTapTono = true;
        gameOverMask.Hide();
    }

    private void useTono()
    {
        gameOverMask.Show();
        SoundControl.Instance.playSE("s_tono_put");

        obj_tono_set.SetActive(true);
        itemManager.deleteItem("item/tono");

        // After 2 s the tono sprite is swapped for c58_tono6 from _imageData and a sound plays.
        // The clear mark appears at 5 s, and showClearMark hides the mask.
        CoroutineUtils.CallWaitForSeconds(2, () =>
        {
            obj_tono_set.GetComponent<Image>().sprite = _imageData.GetCharaSprite("c58_tono6");
        });

        CoroutineUtils.CallWaitForSeconds(2, () =>
        {
            SoundControl.Instance.playSE("s_otonosama");
        });

        CoroutineUtils.CallWaitForSeconds(5, () =>
        {
            showClearMark();
        });
    }

    // 道具をタップしたときに呼ばれるコールバック
    public void ItemUseAction(string self, string target, string tag, string targetTag, GameObject targetObj)
    {
        // Dispatches on the item's tag and the target's name; self, targetTag and targetObj are
        // unused. kami and fude share target_kami and are told apart by tag. Unmatched pairs are
        // ignored.
        if (tag == "item/hasami" && target == "target_hasami")
        {
            useHasami();
        }
        else if (tag == "item/kami" && target == "target_kami")
        {
            useKami();
        }
        else if (tag == "item/fude" && target == "target_kami")
        {
            useFude();
        }
        else if (tag == "item/tegami" && target == "obj_ninja")
        {
            useTegami();
        }
        else if (tag == "item/ninja" && target == "setarea_ninja")
        {
            useNinja();
        }
        else if (tag == "item/tono" && target == "setarea_tono")
        {
            useTono();
        }
    }
}

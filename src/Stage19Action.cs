/*
 * Runs one puzzle stage in which tapping scene objects collects items, and dropping items on set
 * areas unlocks the next step, ending in an animation chain that reveals a clear mark. Awake
 * creates the BGM and stage singletons if none exist and caches managers found by tag. OnEnable
 * starts the music and registers ItemUseAction, so item drops are routed back here. Three flags
 * enforce the order of steps: the book must be opened before the heart pot is accepted, and
 * incense must be set before tapping the grave fades in the poti. Handlers show gameOverMask first
 * to block input while they run.
 */
using System.Collections;
using System.Collections.Generic;
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.UI;

public class Stage19Action : MonoBehaviour
{
  [SerializeField]
  private GameObject obj_ijiwaru;

  [SerializeField]
  private GameObject target_ijiwaru;

  [SerializeField]
  private GameObject obj_tubo_hosi;

  [SerializeField]
  private GameObject obj_tubo_heart;

  [SerializeField]
  private GameObject obj_hon;

  [SerializeField]
  private GameObject obj_hon_set;

  [SerializeField]
  private GameObject obj_okama;

  [SerializeField]
  private GameObject obj_senkou;

  [SerializeField]
  private GameObject obj_senkou_set;

  [SerializeField]
  private GameObject obj_poti;

  [SerializeField]
  private GameObject obj_witch;

  [SerializeField]
  private GameObject obj_witch_set;

  [SerializeField]
  private GameObject obj_kirakira;

  [SerializeField]
  private GameObject obj_kinome;

  [SerializeField]
  private GameObject anim6;

  /// <summary>
  /// Opacity built up by OnTapHaka, 0.05 per tap, so it takes about twenty taps to reach full
  /// visibility.
  /// </summary>
  private float poti_alpha = 0f;

  [SerializeField]
  private GameObject clearEffect;

  [SerializeField]
  private ImageData _imageData;

  /// <summary>
  /// Set on the first OnTapHonSet; ItemUseAction refuses magicaltubo2 until it is true.
  /// </summary>
  private bool cond_IsHonOpened = false;
  /// <summary>
  /// Set by useSenkou; until then OnTapHaka does nothing.
  /// </summary>
  private bool cond_IsSenkouSet = false;
  /// <summary>
  /// Set once the poti is fully visible, which stops further fading steps.
  /// </summary>
  private bool cond_IsPotiAppeared = false;

  private MaskedWindow gameOverMask;

  /*
    アイテム管理クラス
  */
  [SerializeField]
  private ItemManager itemManager;

  /*
    クリア処理マネージャー
  */
  private ClearManager clearManager;

  /*
    ゲームオーバーマネージャー
  */
  private GameOverManager gameOverManager;

  /*
    スナップスクロールクラス
  */
  private SnapScrollRect snapScroll;

  /// <summary>
  /// The scene must contain objects tagged Manager, MaskWindow and snapScroll, because each lookup
  /// is dereferenced without a null check; the null tests on the fields only skip lookups already
  /// done.
  /// </summary>
  public void Awake()
  {
    // BGMマネージャ生成
    if (BgmManager.Instance == null)
    {
      GameObject bgmManager = new GameObject("BgmManager");

      bgmManager.AddComponent<BgmManager>();
      BgmManager.Instance.DebugMode = false;
    }

    // Stageマネージャー生成
    if (StageManager.Instance == null)
    {
      GameObject stageManagerObj = new GameObject("StageManager");
      stageManagerObj.AddComponent<StageManager>();
    }

    var manager = GameObject.FindGameObjectWithTag("Manager");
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

    /*
      スナップスクロールクラスを取得
    */
    if (snapScroll == null)
    {
      snapScroll = GameObject.FindGameObjectWithTag("snapScroll").GetComponent<SnapScrollRect>();
    }
  }

  void OnDisable()
  {

  }

  void OnEnable()
  {
    BgmManager.Instance.Play("BGM_hanasaka", true);

    /*
      アイテム使用アクションを登録
     */
    var manager = GameObject.FindGameObjectWithTag("Manager");
    if (manager != null)
    {
      // ActionManager calls ItemUseAction with the dragged item's tag and the drop target's name.
      manager.GetComponent<ActionManager>().AddAction(ItemUseAction);
    }

  }

  /// <summary>
  /// Game-over path: the mask stays shown while obj_ijiwaru slides to target_ijiwaru's local y over
  /// 0.3 s, then after a further 1 s, game over 27 is triggered.
  /// </summary>
  public void OnTapKusa()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_pon", false);
    obj_ijiwaru.SetActive(true);
    LeanTween.moveLocalY(
      obj_ijiwaru,
      target_ijiwaru.transform.localPosition.y,
      0.3f
    ).setOnComplete(() =>
    {
      CoroutineUtils.CallWaitForSeconds(1f, () =>
      {
        gameOverManager.doGameOver(27);
      });
    });
  }

  public void OnTapTuboHeart()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_get", false);
    obj_tubo_heart.SetActive(false);
    itemManager.OnTappedItem("item/magicaltubo2");
    itemManager.getItemPopup("m109_mahounotubo2_pop");
  }

  public void OnTapHon()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_get", false);
    obj_hon.SetActive(false);
    itemManager.OnTappedItem("item/hon3");
    itemManager.getItemPopup("m113-1_hon3_pop");
  }

  /// <summary>
  /// Only the first tap acts: it swaps in the opened-book sprite, resizes the Image to that sprite
  /// with SetNativeSize, and sets the flag that makes later taps do nothing.
  /// </summary>
  public void OnTapHonSet()
  {
    if (!cond_IsHonOpened)
    {
      gameOverMask.Show();
      SoundControl.Instance.playSE("s_book_open", false);
      obj_hon_set.GetComponent<Image>().sprite = _imageData.GetObjectSprite("m113-2_hon4");
      obj_hon_set.GetComponent<Image>().SetNativeSize();
      cond_IsHonOpened = true;
      gameOverMask.Hide();
    }
  }

  /// <summary>
  /// Picking up the incense also hides obj_okama, the object that useTuboHeart activated alongside
  /// it.
  /// </summary>
  public void OnTapSenkou()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_get", false);
    obj_okama.SetActive(false);
    obj_senkou.SetActive(false);
    itemManager.OnTappedItem("item/senkou");
    itemManager.getItemPopup("m155_senkou_pop");
    gameOverMask.Hide();
  }

  /// <summary>
  /// Reachable only after OnTapHaka has turned on this Image's raycastTarget.
  /// </summary>
  public void OnTapTuboHosi()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_poti", false);
    obj_tubo_hosi.SetActive(false);
    itemManager.OnTappedItem("item/magicaltubo1");
    itemManager.getItemPopup("m108_mahounotubo1_pop");
    gameOverMask.Hide();
  }

  /// <summary>
  /// Each tap raises the poti's CanvasGroup alpha by 0.05, for example 0.05, 0.10, 0.15 and so on;
  /// the tap that brings it to 1 or above plays the sound, makes the star pot tappable and sets the
  /// flag that ends this branch.
  /// </summary>
  public void OnTapHaka()
  {
    if (cond_IsSenkouSet && !cond_IsPotiAppeared)
    {
      gameOverMask.Show();
      poti_alpha += 0.05f;
      obj_poti.GetComponent<CanvasGroup>().alpha = poti_alpha;
      if (obj_poti.GetComponent<CanvasGroup>().alpha >= 1f)
      {
        SoundControl.Instance.playSE("s_poti", false);
        obj_tubo_hosi.GetComponent<Image>().raycastTarget = true;
        cond_IsPotiAppeared = true;
      }
      gameOverMask.Hide();
    }
  }

  public void OnTapWitch()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_witch", false);
    obj_witch.SetActive(false);
    itemManager.OnTappedItem("item/witch");
    itemManager.getItemPopup("c50_witch2_pop");
    gameOverMask.Hide();
  }

  /// <summary>
  /// Starts the ending chain, with the mask held throughout: the sparkle shows, doAnime waits 4 s,
  /// the sprite animation plays, finishAnim fires, doAnimFinish waits 2 s, the poti fades over 3 s,
  /// and after 1 s more showClearMark releases the mask.
  /// </summary>
  public void OnTapWitchSet()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_magic_stick", false);
    obj_kirakira.SetActive(true);
    StartCoroutine(doAnime());
  }

  IEnumerator doAnime()
  {
    yield return new WaitForSeconds(4.0f);
    obj_kirakira.SetActive(false);
    obj_kinome.SetActive(false);
    anim6.SetActive(true);
    SpriteAnimation spriteAnim = anim6.GetComponent<SpriteAnimation>();
    // finishAnim runs when the sprite animation raises onFinished, which continues the chain in
    // doAnimFinish.
    spriteAnim.onFinished += finishAnim;
    StartCoroutine(spriteAnim.StartAnimation());
    SoundControl.Instance.playSE("s_a06", false);
  }

  void finishAnim()
  {
    StartCoroutine(doAnimFinish());
  }

  IEnumerator doAnimFinish()
  {
    yield return new WaitForSeconds(2.0f);
    // Tweens a value from 1 to 0 over 3 s and writes each step into the poti's CanvasGroup alpha.
    LeanTween.value(1f, 0f, 3.0f).setOnUpdate((float val) =>
    {
      obj_poti.GetComponent<CanvasGroup>().alpha = val;
    }).setOnComplete(() =>
    {
      CoroutineUtils.CallWaitForSeconds(1f, () =>
      {
        showClearMark();
      });
    });
  }

  /// <summary>
  /// Stops the BGM at once and waits 1.5 s before handing off to clearManager with stage values 19,
  /// 19.
  /// </summary>
  public void OnTapClear()
  {
    SoundControl.Instance.playSE("s_cl_mark2", false);
    BgmManager.Instance.StopImmediately();
    CoroutineUtils.CallWaitForSeconds(1.5f, () =>
    {
      clearManager.doClear(19, 19);
    });
  }

  /// <summary>
  /// Hides the mask that OnTapWitchSet showed, which lets the player tap the clear mark.
  /// </summary>
  void showClearMark()
  {
    gameOverMask.Hide();
    SoundControl.Instance.playSE("s_cl_appearance", false);
    clearEffect.SetActive(true);
  }

  void useHon()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_put", false);
    obj_hon_set.SetActive(true);
    itemManager.deleteItem("item/hon3");
    gameOverMask.Hide();
  }

  void useTuboHeart()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_go_m", false);
    obj_okama.SetActive(true);
    obj_senkou.SetActive(true);
    itemManager.deleteItem("item/magicaltubo2");
    gameOverMask.Hide();
  }

  void useTuboHosi()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_witch", false);
    obj_witch.SetActive(true);
    itemManager.deleteItem("item/magicaltubo1");
    gameOverMask.Hide();
  }

  void useSenkou()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_put", false);
    obj_senkou_set.SetActive(true);
    itemManager.deleteItem("item/senkou");
    cond_IsSenkouSet = true;
    gameOverMask.Hide();
  }

  void useWitch()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_witch", false);
    obj_witch_set.SetActive(true);
    itemManager.deleteItem("item/witch");
    gameOverMask.Hide();
  }

  /// <summary>
  /// Dispatches on the dragged item's tag and the drop target's name, and the first matching branch
  /// wins. Three items share the target setarea_hon, but only magicaltubo2 also needs the book
  /// opened. Pairs that match no branch are ignored, and the remaining parameters are unused.
  /// </summary>
  public void ItemUseAction(string self, string target, string tag, string targetTag, GameObject targetObj)
  {
    if (tag == "item/hon3" && target == "setarea_hon")
    {
      useHon();
    }
    else if (tag == "item/magicaltubo2" && target == "setarea_hon" && cond_IsHonOpened == true)
    {
      useTuboHeart();
    }
    else if (tag == "item/senkou" && target == "setarea_senkou")
    {
      useSenkou();
    }
    else if (tag == "item/magicaltubo1" && target == "setarea_hon")
    {
      useTuboHosi();
    }
    else if (tag == "item/witch" && target == "setarea_witch")
    {
      useWitch();
    }
  }
}

/*
 * Runs the first stage: a spider item placed on its target activates a thread, and tapping the
 * white peach then plays a success or failure fall depending on whether that thread is active.
 * Awake caches managers by tag and creates missing singletons, and OnEnable starts the music and
 * registers ItemUseAction with ActionManager. Once the peach is set, the nutrient item can be
 * dropped on it to grow it, and tapping the big peach plays the stork animation and then reveals
 * the clear mark. Several taps lead to game-over codes through gameOverManager.
 */
using System.Collections;
using System.Collections.Generic;
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.UI;

public class Stage1Action : MonoBehaviour
{
  /*
    サル
  */
  [SerializeField]
  private GameObject obj_saru;

  /*
    大きい桃
  */
  [SerializeField]
  private GameObject obj_momo2;

  /*
    大きい桃（見えない）
  */
  [SerializeField]
  private GameObject obj_momo3;

  /*
    くも
  */
  [SerializeField]
  private GameObject obj_kumo;

  /*
    栄養剤
  */
  [SerializeField]
  private GameObject obj_eiyou;

  [SerializeField]
  private GameObject obj_BigMomo;

  //怒り猿
  [SerializeField]
  private GameObject obj_Ikarisaru;

  //クモの糸
  [SerializeField]
  private GameObject obj_kumo2;

  [SerializeField]
  private GameObject clearEffect;

  [SerializeField]
  private ImageData _imageData;

  [SerializeField]
  private RuntimeAnimatorController anim_momo3_ng;

  [SerializeField]
  private RuntimeAnimatorController anim_momo3_ok;

  [SerializeField]
  private Animator anim_kounotori;

  /// <summary>
  /// Becomes true only when the peach is tapped while the thread is active. It blocks re-tapping
  /// the peach and is required before the nutrient is accepted.
  /// </summary>
  private bool cond_IsSetMomo = false;

  /// <summary>
  /// One-shot guard, so the stork sequence and its timers start only once.
  /// </summary>
  private bool cond_IsMomotapped = false;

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

  [SerializeField]
  private GameObject howToPanel;

  /// <summary>
  /// Requires objects tagged Manager, MaskWindow and snapScroll in the scene, since each lookup is
  /// used without a null check.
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
    BgmManager.Instance.Play("BGM_momotarou", true);

    /*
      アイテム使用アクションを登録
     */
    var manager = GameObject.FindGameObjectWithTag("Manager");
    if (manager != null)
    {
      manager.GetComponent<ActionManager>().AddAction(ItemUseAction);
    }

  }

  /*
    あそびかたを表示
  */
  void Start()
  {
    // PlayerPrefs returns 0 when SHOW_HOWTO is unset, and storing 1 keeps the panel from appearing
    // again in later sessions.
    if (PlayerPrefs.GetInt("SHOW_HOWTO", 0) == 0)
    {
      howToPanel.SetActive(true);
      PlayerPrefs.SetInt("SHOW_HOWTO", 1);
    }
  }

  // もも（紫）タッチ（ゲームオーバー）
  public void OnTapMomoPurple()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_pon", false);
    CoroutineUtils.CallWaitForSeconds(0.1f, () =>
    {
      gameOverManager.doGameOver(47);
    });

  }

  // もも（白）タッチ
  public void OnTapMomo()
  {
    if (cond_IsSetMomo == true)
    {
      return;
    }

    gameOverMask.Show();
    // activeSelf is true only once useKumo has activated the thread object, so this check decides
    // between a safe landing and game over.
    if (obj_kumo2.activeSelf)
    {
      SoundControl.Instance.playSE("s_fall_ok", false);
      // GetComponentInParent also searches obj_momo3 itself before its ancestors. The controller
      // is swapped before the Animator is enabled, so the chosen fall animation is the one that
      // plays.
      obj_momo3.GetComponentInParent<Animator>().runtimeAnimatorController = anim_momo3_ok;
      obj_momo3.GetComponentInParent<Animator>().enabled = true;
      CoroutineUtils.CallWaitForSeconds(0.5f, () =>
      {
        gameOverMask.Hide();
      });
      cond_IsSetMomo = true;
    }
    else
    {
      SoundControl.Instance.playSE("s_fall", false);
      obj_momo3.GetComponentInParent<Animator>().runtimeAnimatorController = anim_momo3_ng;
      obj_momo3.GetComponentInParent<Animator>().enabled = true;
      // The 1.1 s delay lets the failed fall play out before game over 1 is triggered, and the
      // mask stays shown until then.
      CoroutineUtils.CallWaitForSeconds(1.1f, () =>
      {
        gameOverManager.doGameOver(1);
      });
    }
  }

  // サルタッチ（ゲームオーバー）
  public void OnTapSaru()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_saru", false);
    obj_Ikarisaru.SetActive(true);
    // The angry monkey stays visible for 1 s before game over 2.
    CoroutineUtils.CallWaitForSeconds(1.0f, () =>
    {
      gameOverManager.doGameOver(2);
    });

  }

  // 栄養剤タッチ
  public void OnTapEiyou()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_get", false);
    obj_eiyou.SetActive(false);
    itemManager.OnTappedItem("item/eiyou");
    itemManager.getItemPopup("m07_eiyou_pop");

  }

  /*
    クモタッチ
  */
  public void OnTapKumo()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_get", false);
    obj_kumo.SetActive(false);
    itemManager.OnTappedItem("item/kumo");
    itemManager.getItemPopup("m08_kumo_pop");

  }

  // BigMomoタッチ
  public void OnTapBigMomo()
  {

    if (cond_IsMomotapped == false)
    {
      gameOverMask.Show();
      SoundControl.Instance.playSE("s_fly_b", false);
      anim_kounotori.enabled = true;
      cond_IsMomotapped = true;

      // Both timers start together: the second flight sound plays at 3.1 s, and the clear mark
      // appears at 5.5 s, when the mask is released.
      CoroutineUtils.CallWaitForSeconds(5.5f, () =>
      {
        showClearMark();
      });
      CoroutineUtils.CallWaitForSeconds(3.1f, () =>
      {
        SoundControl.Instance.playSE("s_fly_b", false);
      });
    }

  }

  /*
    クリアマークタッチ
  */
  public void OnTapClear()
  {
    SoundControl.Instance.playSE("s_cl_mark", false);
    // Waits 1.5 s after the mark sound, then calls clearManager with stage values 1, 1.
    CoroutineUtils.CallWaitForSeconds(1.5f, () =>
    {
      clearManager.doClear(1, 1);
    });
  }

  /*
    クリアマーク表示
  */
  void showClearMark()
  {
    gameOverMask.Hide();
    SoundControl.Instance.playSE("s_cl_appearance", false);
    clearEffect.SetActive(true);

  }

  // くも アイテム使用処理
  public void useKumo()
  {
    SoundControl.Instance.playSE("s_put", false);
    obj_kumo2.SetActive(true);
    itemManager.deleteItem("item/kumo");
  }

  // 栄養剤 アイテム使用処理
  public void useEiyou()
  {
    gameOverMask.Show();
    SoundControl.Instance.playSE("s_growth", false);
    itemManager.deleteItem("item/eiyou");
    StartCoroutine(effectBigMomo());
  }

  /// <summary>
  /// Alternates the two peach objects every 0.3 s for ten steps, about 3 s in total. Even i shows
  /// the small peach and odd i shows the big one, so the last step, i = 9, leaves obj_BigMomo
  /// visible before the mask is hidden.
  /// </summary>
  IEnumerator effectBigMomo()
  {
    for (int i = 0; i < 10; i++)
    {
      yield return new WaitForSeconds(0.3f);

      if (i % 2 == 0)
      {
        obj_momo3.SetActive(true);
        obj_BigMomo.SetActive(false);
      }
      else
      {
        obj_momo3.SetActive(false);
        obj_BigMomo.SetActive(true);
      }
    }
    gameOverMask.Hide();
  }

  /// <summary>
  /// The nutrient is accepted only after cond_IsSetMomo is true. Dropping it earlier, or any other
  /// pair, does nothing.
  /// </summary>
  public void ItemUseAction(/*返却するメソッド名は被らないように注意*/
    string self, string target, string tag, string targetTag, GameObject targetObj)
  {
    if (tag == "item/kumo" && target == "itemTargetKumo")
    {
      useKumo();
    }
    else if (tag == "item/eiyou" && target == "obj_momo3" && cond_IsSetMomo == true)
    {
      useEiyou();
    }
  }
}

/*
 * Picks fonts and font sizes for each UI text role from I2 Localization's current language and the
 * device's system language. Fonts are set in the inspector, four per role, and every font getter
 * checks Chinese first, then Korean, then English, and falls back to the Japanese font. Chinese is
 * detected from the device OS language, while Korean, English and Japanese are read from I2's
 * current language, so the two sources can disagree. The component is a singleton kept across
 * scene loads.
 */
using I2.Loc;
using UnityEngine;

public class LocalizeUtil : SingletonMonoBehaviour<LocalizeUtil>
{
    /// <summary>
    /// Language names compared against I2's language names; the checks below match CurrentLanguage
    /// against these exact strings.
    /// </summary>
    public const string LANG_ZN = "Chinese";
    public const string LANG_ZH_TW = "Chinese (Traditional)";
    public const string LANG_ZH_CH = "Chinese (Simplified)";
    public const string LANG_JP = "Japanese";
    public const string LANG_KO = "Korean";
    public const string LANG_EN = "English";

    /// <summary>
    /// Each text role has one font per language group (JP, ZN, KO, EN), all assigned in the
    /// inspector; Simplified and Traditional Chinese share the ZN font.
    /// </summary>
    [SerializeField]
    private Font hintFont_JP;
    [SerializeField]
    private Font hintFont_ZN;
    [SerializeField]
    private Font hintFont_KO;
    [SerializeField]
    private Font hintFont_EN;

    [SerializeField]
    private Font SceneStartFont_JP;
    [SerializeField]
    private Font SceneStartFont_ZN;
    [SerializeField]
    private Font SceneStartFont_KO;
    [SerializeField]
    private Font SceneStartFont_EN;

    [SerializeField]
    private Font StageNumberFont_JP;
    [SerializeField]
    private Font StageNumberFont_ZN;
    [SerializeField]
    private Font StageNumberFont_KO;
    [SerializeField]
    private Font StageNumberFont_EN;

    [SerializeField]
    private Font ItemTitleFont_JP;
    [SerializeField]
    private Font ItemTitleFont_ZN;
    [SerializeField]
    private Font ItemTitleFont_KO;
    [SerializeField]
    private Font ItemTitleFont_EN;

    [SerializeField]
    private Font ItemTextFont_JP;
    [SerializeField]
    private Font ItemTextFont_ZN;
    [SerializeField]
    private Font ItemTextFont_KO;
    [SerializeField]
    private Font ItemTextFont_EN;

    [SerializeField]
    private Font howTofont_JP;
    [SerializeField]
    private Font howTofont_ZN;
    [SerializeField]
    private Font howTofont_KO;
    [SerializeField]
    private Font howTofont_EN;

    public void Awake()
    {
        // Only the object that Instance resolves to is kept across scene loads; any other copy
        // returns early and stays in its scene without being destroyed.
        if (this != Instance)
        {
            return;
        }

        DontDestroyOnLoad(gameObject);
    }

    public SystemLanguage getSystemLang()
    {
        return Application.systemLanguage;
    }

    public string getLang()
    {
        return  LocalizationManager.CurrentLanguage;
    }

    public bool isJapanese()
    {
        // True only when Japanese exists among I2's languages and is also the current one.
        if (LocalizationManager.HasLanguage(LANG_JP) && LocalizationManager.CurrentLanguage == LANG_JP)
        {
            return true;
        }

        return false;
    }

    public bool isChineseTW()
    {
        // Reads the device OS language, not I2's current language, so this stays true on a
        // Traditional Chinese device even after the game switches to another language.
        if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            return true;
        }

        return false;
    }
    
     public bool isChineseCH()
    {
        if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
        {
            return true;
        }

        return false;
    }

    public void setChiniseTW()
    {
        // Changes only I2's current language; isChineseTW and isChineseCH keep reporting the
        // system language.
        LocalizationManager.CurrentLanguage = LANG_ZH_TW;
    }

    public void setChiniseCH()
    {
        LocalizationManager.CurrentLanguage = LANG_ZH_CH;
    }

    public bool isChinese()
    {
        // True for either Chinese system language, whatever I2's current language is.
        if (isChineseCH() || isChineseTW())
        {
            return true;
        }

        return false;
    }

    public bool isEnglish()
    {
        if (LocalizationManager.HasLanguage(LANG_EN) && LocalizationManager.CurrentLanguage == LANG_EN)
        {
            return true;
        }

        return false;
    }

    public bool isKorea()
    {
        if (LocalizationManager.HasLanguage(LANG_KO) && LocalizationManager.CurrentLanguage == LANG_KO)
        {
            return true;
        }

        return false;
    }

    // Get Font.
    public Font getItemTitleFont()
    {
        // Order matters: a Chinese device gets the ZN font even if I2's current language is
        // English or Korean, and any language matching none of the checks, such as French, falls
        // back to the JP font.
        if (isChineseTW() || isChineseCH())
        {
            return ItemTitleFont_ZN;
        }
        else if (isKorea())
        {
            return ItemTitleFont_KO;
        }
        else if (isEnglish())
        {
            return ItemTitleFont_EN;
        }

        return ItemTitleFont_JP;
    }


    /// <summary>
    /// This and the later font getters follow the same order as getItemTitleFont, each over its own
    /// four fonts.
    /// </summary>
    public Font getItemTextFont()
    {
        if (isChineseCH() || isChineseTW())
        {
            return ItemTextFont_ZN;
        }
        else if (isKorea())
        {
            return ItemTextFont_KO;
        }
        else if (isEnglish())
        {
            return ItemTextFont_EN;
        }

        return ItemTextFont_JP;
    }

    public int getItemDetailFontSize()
    {
        // Both branches give 26, so the size is the same for every language.
        if( isEnglish() )
        {
            return 26;  // English
        }
        return 26;  // For non-english
    }

    public Font getSceneStartFont()
    {
        if (isChineseTW() || isChineseCH())
        {
            return SceneStartFont_ZN;
        }
        else if (isKorea())
        {
            return SceneStartFont_KO;
        }
        else if (isEnglish())
        {
            return SceneStartFont_EN;
        }

        return SceneStartFont_JP;
    }

    public Font getStageNumberFont()
    {
        if (isChineseTW() || isChineseCH())
        {
            return StageNumberFont_ZN;
        }
        else if (isKorea())
        {
            return StageNumberFont_KO;
        }
        else if (isEnglish())
        {
            return StageNumberFont_EN;
        }

        return StageNumberFont_JP;
    }

    public Font getHintFont()
    {
        if (isChineseTW() || isChineseCH())
        {
            return hintFont_ZN;
        }
        else if (isKorea())
        {
            return hintFont_KO;
        }
        else if (isEnglish())
        {
            return hintFont_EN;
        }

        return hintFont_JP;
    }

    public int getHintFontSize()
    {
        // Only English as the current language gets 20; every other case, Chinese devices
        // included, gets 24.
        if (isEnglish())
        {
            return 20;
        }
        return 24;
    }

    public Font getHowToFont()
    {
        if (isChineseTW() || isChineseCH())
        {
            return howTofont_ZN;
        }
        else if (isKorea())
        {
            return howTofont_KO;
        }
        else if (isEnglish())
        {
            return howTofont_EN;
        }
        return howTofont_JP;
    }

    public int getBattleCommandFontSize()
    {
        // Only Korean as I2's current language gets 40; every other case gets 48.
        if (isKorea())
        {
            return 40;
        }
        return 48;
    }
}

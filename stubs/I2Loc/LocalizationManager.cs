/*
 * Stand-in for I2 Localization (not served by any registry here): the current language, which
 * starts from the device language (Application.systemLanguage), and the game's five languages.
 */
using System;
using UnityEngine;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        static readonly string[] languages = { "Japanese", "English", "Korean", "Chinese (Traditional)", "Chinese (Simplified)" };
        static string current;

        static LocalizationManager() { Host.ResetStatics += () => current = null; }

        public static string CurrentLanguage
        {
            get => current ?? FromSystem(Application.systemLanguage);
            set => current = value;
        }

        public static bool HasLanguage(string language) => Array.IndexOf(languages, language) >= 0;

        static string FromSystem(SystemLanguage language) => language switch
        {
            SystemLanguage.ChineseTraditional => "Chinese (Traditional)",
            SystemLanguage.ChineseSimplified => "Chinese (Simplified)",
            SystemLanguage.English => "English",
            SystemLanguage.Korean => "Korean",
            _ => "Japanese",
        };
    }
}

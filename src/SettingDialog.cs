using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The settings dialog. languages are the ones the game is translated into, in the order the
/// language panel lists them.
/// </summary>
public class SettingDialog : BaseDialog
{
    public static List<SystemLanguage> languages = new List<SystemLanguage> {
        SystemLanguage.English, SystemLanguage.Spanish, SystemLanguage.Russian, SystemLanguage.Italian,
        SystemLanguage.ChineseSimplified, SystemLanguage.ChineseTraditional, SystemLanguage.Japanese,
        SystemLanguage.German, SystemLanguage.French, SystemLanguage.Vietnamese, SystemLanguage.Dutch,
        SystemLanguage.Turkish
    };
}

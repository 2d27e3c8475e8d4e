/*
 * Supplies the warning that a feature works only on Android and iOS, with a constant translation
 * per language. The platform names stay in Latin script in every language, including the Chinese
 * and Japanese texts. No state is held, and the type is always warning.
 */
using UnityEngine;

public class UnsupportPlatformNotificationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// No parameters; the supported platforms are written into each literal.
    /// </summary>
    public UnsupportPlatformNotificationAdapter()
    {

    }

    protected override string getEnglishText()
    {
        return "Oops! It's only supported on Android and iOS.";
    }

    protected override string getSpanishText()
    {
        return "¡Ups! Solo es compatible con Android e iOS.";
    }

    protected override string getRussianText()
    {
        return "Ой! Поддерживается только на Android и iOS.";
    }

    protected override string getItalianText()
    {
        return "Oops! è supportato solo su Android e iOS.";
    }

    protected override string getChineseSimpleText()
    {
        return "哎呀！它仅在Android和iOS上支持。";
    }

    protected override string getChineseTradText()
    {
        return "哎呀！它僅在Android版和iOS版上支持。";
    }

    protected override string getJapaneseText()
    {
        return "AndroidとiOSにのみ対応しています。";
    }

    protected override string getGermanText()
    {
        // The German literal keeps a trailing space in its output.
        return "Oops! Es wird nur auf Android und iOS unterstützt. ";
    }

    protected override string getFrenchText()
    {
        return "Oups ! C'est seulement supporté sur Android et iOS.";
    }

    protected override string getVietNamText()
    {
        return "Rất tiếc! Nó chỉ được hỗ trợ trên Android và iOS.";
    }

    protected override string getDutchText()
    {
        return "oeps! Het wordt alleen ondersteund op Android en iOS.";
    }

    protected override string getTurkishText()
    {
        return "Hata! Sadece Android ve iOS desteklemektedir.";
    }

    /// <summary>
    /// Constant warning, whatever platform the game is on.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }
}

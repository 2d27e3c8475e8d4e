/*
 * Provides the warning that a selected land is not found in the current version. Each override
 * returns one fixed translation, and the type is a warning. The class has no fields, so every call
 * returns the same string for a given language.
 */
using UnityEngine;
using System;

public class EmptyLandInCurrentVersionNotifycationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// Nothing to initialise; all output comes from literals.
    /// </summary>
    public EmptyLandInCurrentVersionNotifycationAdapter()
    {

    }

    protected override string getEnglishText()
    {
        return "This land is not found in the current version.";
    }

    protected override string getVietNamText()
    {
        return "Đảo này đã không còn tồn tại trên phiên bản hiện tại.";
    }

    protected override string getSpanishText()
    {
        return "Este terreno no se encuentra en la versión actual.";
    }

    protected override string getRussianText()
    {
        return "Данную землю невозможно найти в текущей версии.";
    }

    protected override string getItalianText()
    {
        return "Impossibile trovare questa terra nella versione corrente.";
    }

    protected override string getChineseSimpleText()
    {
        return "目前版本中没有找到这块土地。";
    }

    protected override string getChineseTradText()
    {
        return "目前版本中沒有找到這塊土地。";
    }

    protected override string getJapaneseText()
    {
        return "この土地は現在のバージョンでは見つかりません";
    }

    protected override string getGermanText()
    {
        // The German literal ends with two spaces, and both are returned as part of the message.
        return "Dieses Land ist nicht Teil der aktuellen Version  ";
    }

    protected override string getFrenchText()
    {
        return "Ce territoire ne se trouve pas dans la version actuelle.";
    }

    protected override string getDutchText()
    {
        return "Dit land is niet gevonden in de huidige versie.";
    }

    protected override string getTurkishText()
    {
        return "Bu toprak mevcut versiyonda bulunmamaktadır.";
    }

    /// <summary>
    /// A constant warning, independent of the land or language involved.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }
}

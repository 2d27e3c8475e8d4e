/*
 * Supplies the message for choosing the hero that is already selected. Each language getter
 * returns a fixed literal, and the type is reported as warning. No state is held, so every call
 * for a language gives the same string.
 */
using UnityEngine;

public class HeroIsUsingNotifycationAdapter : BaseNotificationAdapter
{
    public HeroIsUsingNotifycationAdapter()
    {

    }

    protected override string getEnglishText()
    {
        return "This is your current selected Hero!";
    }

    protected override string getVietNamText()
    {
        return "Hero này đang được dùng!";
    }

    protected override string getSpanishText()
    {
        return "¡Este es tu héroe seleccionado actualmente!";
    }

    protected override string getRussianText()
    {
        return "Это герой, которого вы выбрали!";
    }

    protected override string getItalianText()
    {
        return "Questo è l'Eroe selezionato corrente!";
    }
	
    protected override string getChineseSimpleText()
    {
        return "这是你目前选择的英雄！";
    }

    protected override string getChineseTradText()
    {
        return "這是你目前選擇的英雄！";
    }

    protected override string getJapaneseText()
    {
        return "これは現在洗濯中のヒーローです！";
    }

    protected override string getGermanText()
    {
        // The German literal ends with a space that is returned with the text.
        return "Dies ist Dein aktuell ausgewählter Held! ";
    }

    protected override string getFrenchText()
    {
        return "C'est votre héros sélectionné !";
    }

    protected override string getDutchText()
    {
        return "Dit is je huidig \u200B\u200Bgeselecteerde held!";
    }

    protected override string getTurkishText()
    {
        return "Bu şu an seçilmiş Kahramanın!";
    }

    /// <summary>
    /// Warning, even though the text only confirms the current selection.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }
}

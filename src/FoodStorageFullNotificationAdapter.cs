/*
 * Gives the warning shown when the food store is full. It suggests upgrading Food Storage or the
 * Castle, in twelve languages. The gold-storage adapter has the same layout with gold named
 * instead, so text edits often need making in both. Each getter returns a literal, and the type is
 * always warning.
 */
using UnityEngine;

public class FoodStorageFullNotificationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// No arguments; the message does not state current or maximum amounts.
    /// </summary>
    public FoodStorageFullNotificationAdapter()
    {

    }

    protected override string getEnglishText()
    {
        return "Storage is full. Upgrade Food Storage or Castle to hold more.";
    }

    protected override string getVietNamText()
    {
        return "Kho đầy. Nâng cấp kho lương thực hay lâu đài chính để chứa nhiều hơn.";
    }

    protected override string getSpanishText()
    {
        return "El almacenamiento está lleno. Mejora Almacenamiento de Alimentos o Castillo para guardar más.";
    }

    protected override string getRussianText()
    {
        return "Склады полны. Вам необходимо улучшить Продовольственный склад или Замок.";
    }

    protected override string getItalianText()
    {
        return "Il Magazzino è pieno. Aggiorna il Magazzino o il Castello per avere più spazio.";
    }

    protected override string getChineseSimpleText()
    {
        return "存储已满升级食物储存或城堡保持更多。";
    }

    protected override string getChineseTradText()
    {
        return "存儲已滿升級食物儲存或城堡保持更多。";
    }

    protected override string getJapaneseText()
    {
        return "ストレージがいっぱいです！食糧貯蔵庫または城塞をアップグレードしましょう";
    }

    protected override string getGermanText()
    {
        // The German literal ends with a space, which is kept in the output.
        return "Das Lager ist voll. Verbessere das Nahrungslager oder das Schloss, um die Kapazität zu erhöhen. ";
    }

    protected override string getFrenchText()
    {
        return "Le stockage est plein. Améliorez l'Entrepôt de Nourriture ou le Château pour en avoir plus.";
    }

    protected override string getDutchText()
    {
        return "Opslag is vol. Upgrade voedselopslag of kasteel om meer te bewaren.";
    }

    protected override string getTurkishText()
    {
        return "Depo dolu. Daha fazla depolamak için Erzak Deposunu veya Kaleyi geliştir.";
    }

    /// <summary>
    /// Fixed warning, the same as the matching gold-storage adapter returns.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

}

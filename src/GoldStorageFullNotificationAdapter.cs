/*
 * Gives the warning shown when the gold store is full. It suggests upgrading Gold Storage or the
 * Castle in each language. It mirrors the food-storage adapter apart from the storage named, so
 * wording changes usually belong in both. The class has no state and always reports a warning.
 */
using UnityEngine;

public class GoldStorageFullNotificationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// Empty because nothing in the message depends on amounts or levels.
    /// </summary>
    public GoldStorageFullNotificationAdapter()
    {

    }
	
    protected override string getEnglishText()
    {
        return "Storage is full. Upgrade Gold Storage or Castle to hold more.";
    }

    protected override string getVietNamText()
    {
        return "Kho đầy. Nâng cấp kho vàng hay lâu đài chính để chứa nhiều hơn.";
    }

    protected override string getSpanishText()
    {
        return "El almacenamiento está lleno. Mejora Almacén de Oro o Castillo para guardar más.";
    }

    protected override string getRussianText()
    {
        return "Склады полны. Вам необходимо улучшить Золотохранилище или Замок.";
    }

    protected override string getItalianText()
    {
        return "Il Magazzino è pieno. Aggiorna la Miniera D'Oro o il Castello per avere più spazio.";
    }

    protected override string getChineseSimpleText()
    {
        return "存储已满升级黄金储存或城堡保持更多。";
    }

    protected override string getChineseTradText()
    {
        return "存儲已滿升級黃金儲存或城堡保持更多。";
    }

    protected override string getJapaneseText()
    {
        return "ストレージがいっぱいです！金庫や城塞をアップグレードしましょう";
    }

    protected override string getGermanText()
    {
        // The German literal keeps a trailing space in the returned message.
        return "Das Lager ist voll. Verbessere das Goldlager oder das Schloss, um die Kapazität zu erhöhen. ";
    }

    protected override string getFrenchText()
    {
        return "Le stockage est plein. Améliorez l'Entrepôt d'Or ou le Château pour en avoir plus.";
    }

    protected override string getDutchText()
    {
        return "Opslag is vol. Upgrade Goudopslag of kasteel om meer te bewaren.";
    }

    protected override string getTurkishText()
    {
        return "Depo dolu. Daha fazla depolamak için Altın Deposunu veya Kaleyi geliştir.";
    }

    /// <summary>
    /// Constant warning type, independent of language.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

}

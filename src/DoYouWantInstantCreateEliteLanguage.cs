using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Confirmation question for an instant elite summon.
/// </summary>
public class DoYouWantInstantCreateEliteLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Do you want to summon instantly this elite soldier with some diamonds?";
    }

    protected override string getSpanishText()
    {
        return "¿Desea actualizar inmediatamente a esta unidad con algunos diamantes?";
    }

    protected override string getRussianText()
    {
        return "Хотите использовать алмазы, чтобы мгновенно улучшить этот юнит?";
    }

    protected override string getItalianText()
    {
        return "Vuoi aggiornare istantaneamente questa unità con alcuni diamanti?";
    }

    protected override string getChineseSimpleText()
    {
        return "你想用一些钻石立即升级这个单位吗？";
    }

    protected override string getChineseTradText()
    {
        return "你想用一些鑽石立即升級這個單位嗎？";
    }

    protected override string getJapaneseText()
    {
        return "ダイヤモンドを使って、一瞬でこの部隊をアップグレードしますか？";
    }

    protected override string getGermanText()
    {
        // The trailing semicolon is part of the text shown to the player.
        return "Möchtest Du Diamanten verwenden, um diese Einheit sofort zu verbessern?;";
    }

    protected override string getFrenchText()
    {
        return "Voulez-vous améliorer instantanément cette unité avec des diamants ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn triệu hồi quân thiện chiến này bằng kim cương không?";
    }

    protected override string getDutchText()
    {
        return "Wil je deze eenheid onmiddelijk upgraden met wat diamanten?";
    }

    protected override string getTurkishText()
    {
        return "Bu birliği biraz elmas vererek anında geliştirmek ister misin ?";
    }
}

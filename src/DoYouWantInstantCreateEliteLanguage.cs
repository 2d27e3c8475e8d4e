/*
 * Supplies the confirmation question for the instant elite-summon dialog, which
 * EliteCreateInstantDialogAdapter.getInfo returns through getText. Each of the twelve overrides
 * returns one fixed literal for its language, and the class keeps no state.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class DoYouWantInstantCreateEliteLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// The question carries no diamond amount; the cost is shown separately as the button text by
    /// EliteCreateInstantDialogAdapter.getButtonText.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Do you want to summon instantly this elite soldier with some diamonds?";
    }

    protected override string getSpanishText()
    {
        return "¿Desea invocar inmediatamente a este soldado de élite con algunos diamantes?";
    }

    protected override string getRussianText()
    {
        return "Хотите использовать алмазы, чтобы мгновенно призвать этого элитного солдата?";
    }

    protected override string getItalianText()
    {
        return "Vuoi evocare istantaneamente questo soldato d'élite con alcuni diamanti?";
    }

    /// <summary>
    /// Simplified and Traditional Chinese are separate overrides and are maintained independently.
    /// </summary>
    protected override string getChineseSimpleText()
    {
        return "你想用一些钻石立即召唤这个精英士兵吗？";
    }

    protected override string getChineseTradText()
    {
        return "你想用一些鑽石立即召喚這個精英士兵嗎？";
    }

    protected override string getJapaneseText()
    {
        return "ダイヤモンドを使って、一瞬でこのエリート兵士を召喚しますか？";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du Diamanten verwenden, um diesen Elitesoldaten sofort zu beschwören?;";
    }

    protected override string getFrenchText()
    {
        return "Voulez-vous invoquer instantanément ce soldat d'élite avec des diamants ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn triệu hồi quân thiện chiến này bằng kim cương không?";
    }

    protected override string getDutchText()
    {
        return "Wil je deze elitesoldaat onmiddellijk oproepen met wat diamanten?";
    }

    /// <summary>
    /// Non-ASCII literals here depend on the source file being saved in an encoding that keeps
    /// them, such as UTF-8.
    /// </summary>
    protected override string getTurkishText()
    {
        return "Bu seçkin askeri biraz elmas vererek anında çağırmak ister misin ?";
    }
}

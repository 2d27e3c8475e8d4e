/*
 * Supplies the three-paragraph help text on campaign points in twelve languages. The English
 * version says points measure clan effectiveness, are earned by conquering lands, and decide the
 * rewards sent to the player's city. Like Text1CampaignHelpLanguage, each literal starts with
 * "\n\n" and puts blank lines between paragraphs, so both help pages start after the same gap.
 * Each override returns a fixed literal and keeps no state.
 */
using UnityEngine;

public class Text2CampaignHelpLanguage : BaseLanguageAdapter {
	
	protected override string getEnglishText(){
		// Dropping the "\n\n" prefix from one translation would make only that language start
		// flush at the top while the others keep the gap.
		return "\n\nCampaign points measure the effectiveness of your Clan in the campaign.\n\nPlayers earn campaign points by conquering lands.\n\nRewards will be sent out to your city based on the amount of Campaign points earned.";
	}
	protected override string getSpanishText (){
		return "\n\nPuntos de campaña medir la efectividad de su Clan en la campaña.\n\nLos jugadores ganan puntos de la campaña de conquista de tierras.\n\nPremios se enviarán a su ciudad basada en la cantidad de puntos campaña."; 
	}
	protected override string getRussianText (){
		// Russian and Vietnamese add spaces after some newlines, indenting those paragraphs by one
		// or two spaces. For example, the Russian reward paragraph follows "\n\n" plus two spaces.
		return "\n\n Клановые очки измеряют эфективность вашего клана в кампании.\n\n Игроки зарабатывают клановые очки захватывая земли. \n\n  Награды будут разосланы вашему городу в зависимости от количества зароботаных клановых очков.";
	}
	protected override string getItalianText (){
		return "\n\nPunti campagna misurano l'efficacia del tuo Clan nella campagna.\n\nI giocatori guadagnano punti campagna di conquista di terre.\n\nPremi saranno inviate tua città in base alla quantità di punti di campagna.";
	}
	protected override string getChineseSimpleText(){
		return "\n\n运动点衡量你的氏族在竞选中的有效性。\n\n玩家通过征服土地赢得竞选点数。\n\n奖励将被发送到您的城市根据所赚取的竞选点数的数量。";
	}
	protected override string getChineseTradText (){
		return "\n\n運動點衡量你的氏族在競選中的有效性。\n\n玩家通過征服土地贏得競選點數。\n\n獎勵將被發送到您的城市根據所賺取的競選點數的數量。";
	}
	protected override string getJapaneseText (){
		return "\n\nキャンペーン ポイントは、キャンペーンであなたの一族の有効性を測定します。\n\nプレイヤーは、土地を征服し、キャンペーン ポイントを獲得します。\n\n報酬は、キャンペーン ポイント獲得量に基づいてあなたの街に送信されます。";
	}
	protected override string getGermanText (){
		return "\n\nKampagne Punkte messen die Effektivität deines Clans in der Kampagne.\n\nSpieler Punkte Kampagne von Ländereien zu erobern.\n\nBelohnungen erhalten in deiner Stadt, bezogen auf die Menge der Kampagne Punkte verdient.";
	}
	protected override string getFrenchText (){
		return "\n\nPoints de campagne mesurent l’efficacité de votre Clan dans la campagne.\n\nJoueurs de gagnent des points de campagne en conquérir des terres.\n\nRécompenses seront envoyés à votre ville basée sur le montant de points de campagne gagnés.";
	}
    protected override string getVietNamText()
    {
        return "\n\nSố điểm chiến dịch đánh giá độ hoạt động của các thành viên trong clan\n\n Người chơi tiêu diệt các căn cứ địch sẽ được điểm\n\n Phần thưởng sẽ gửi đến nhà bạn dựa trên số điểm chiến dịch kiếm được";
    }

    protected override string getDutchText()
    {
        return "\n\nCampagne punten meten van de effectiviteit van je Clan in de campagne.\n\nSpelers verdienen punten van de campagne door het veroveren van landen.\n\nBeloningen zullen worden verstuurd naar uw stad op basis van de hoeveelheid campagne punten verdiend.";
    }

    protected override string getTurkishText()
    {
        return "\n\nKampanya Puan klanınıza kampanyanın etkinliğini ölçmek.\n\nOyuncu toprakları fetih tarafından kampanya puan kazanırsınız.\n\nÖdüller kampanya Puan miktarına göre şehir için gönderilir.";
    }
}

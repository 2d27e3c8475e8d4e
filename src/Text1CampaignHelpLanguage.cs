/*
 * Supplies the multi-paragraph campaign help text in twelve languages. The English version covers
 * lasting damage to the enemy base, three attack attempts, capturing the enemy capital and the
 * 24-hour campaign length. Every literal begins with "\n\n" and separates paragraphs with a blank
 * line, so the text opens with an empty gap wherever it is shown. Each override returns a fixed
 * literal and keeps no state.
 */
using UnityEngine;

public class Text1CampaignHelpLanguage : BaseLanguageAdapter {
	
	protected override string getEnglishText(){
		// The figures three and 24 are words inside the text, not values read from game settings.
		// If the attack count or the campaign length changes, all twelve literals need matching
		// edits.
		return "\n\nDamage to enemy Campaign Base is permanent throughout the campaign. \n\nYou have three attack attempts, so coordinate with other Clan members to cause maximum destruction!\n\nCapture enemy Capital to win and complete the campaign.\n\nEach campaign lasts for 24 hours.";
	}
	protected override string getSpanishText (){
		return "\n\nDaño al enemigo a Base de la campaña es permanente durante toda la campaña.\n\nTienes tres intentos de ataque,para coordinar con otros miembros del Clan para causar la máxima destrucción.\n\nCapturar el enemigo Capital para ganar y terminar la campaña.\n\nCada campaña tiene una duración de 24 horas."; 
	}
	protected override string getRussianText (){
		// Russian, Vietnamese and Dutch put spaces after some "\n" sequences, so those paragraphs
		// render indented by one or two spaces. For example, the last Russian paragraph follows
		// "\n\n" plus two spaces.
		return "\n\n Урон нанесенный вражеской базе не сбивается и доступен всем соклановцам.  \n\nУ вас всего 3 права на атаку, так что договоритесь с вашеми соклановцами для нанисения максимального урона.\n\n Захватите вражескую столицу чтобы победить и закончить кампанию.\n\n  Каждая кампания длится 24 часа.";
	}
	protected override string getItalianText (){
		return "\n\nDanno al nemico campagna Base è permanente per tutta la campagna.\n\nHai tre tentativi di attacco, così coordinati con altri membri del Clan per causare distruzione massima!\n\nCatturare il nemico capitale per vincere e completa la campagna.\n\nOgni campagna dura 24 ore.";
	}
	protected override string getChineseSimpleText(){
		// The traditional Chinese literal follows the simplified one sentence by sentence in the
		// other script, so a wording change is made in both overrides.
		return "\n\n在整个战役中, 敌人战役基地的破坏是永久性的。\n\n你有三次攻击企图, 所以与其他氏族成员协调, 造成最大的破坏!\n\n抓住敌人的资金来赢得和完成竞选。\n\n每场战役持续24小时。";
	}
	protected override string getChineseTradText (){
		return "\n\n在整個戰役中, 敵人戰役基地的破壞是永久性的。\n\n你有三次攻擊企圖, 所以與其他氏族成員協調, 造成最大的破壞!\n\n抓住敵人的資金來贏得和完成競選。\n\n每場戰役持續24小時。";
	}
	protected override string getJapaneseText (){
		return "\n\nキャンペーン ベースの敵への損傷は、キャンペーンを通じて永続的です。\n\nあなたは 3 つの攻撃の試み、最大破壊を引き起こす他の一族のメンバーと、座標がある!\n\n敵の獲得キャンペーンを完了し首都をキャプチャします。\n\n各キャンペーンは 24 時間続きます。";
	}
	protected override string getGermanText (){
		return "\n\nSchäden an feindlichen Kampagne Basis ist permanent während der gesamten Kampagne.\n\nSie haben drei Angriffsversuche,so koordinieren mit anderen Clanmitgliedern, maximale Zerstörung zu verursachen!\n\nFeind Kapital zu gewinnen, und schließen Sie die Kampagne zu erfassen.\n\nJede Kampagne dauert 24 Stunden."; 
	}
	protected override string getFrenchText (){
		return "\n\nDommages à l’ennemi de Base de la campagne sont permanent tout au long de la campagne.\n\nVous avez trois tentatives d’attaque, donc coordonnées avec les autres membres du Clan pour entraîner la destruction maximale!\n\nCapturer l’ennemi Capital de gagner et de terminer la campagne.\n\nChaque campagne dure 24 heures.";
	}
    protected override string getVietNamText()
    {
        return "\n\n Gây thiệt hại đối với kẻ địch và Căn cứ chính luôn xuyên suốt trong chiến dịch\n\n Bạn có 3 lượt đánh! Do đó bạn phải kết hợp với các thành viên trong clan để gây thiệt hại tối đa\n\n Chiếm căn cứ chính của địch để giành thắng lợi và hoàn thành chiến dịch\n\n Mỗi chiến dịch kéo dài 24 giờ";
    }

    protected override string getDutchText()
    {
        return "\n\n Schade aangericht tegen de poort van de tegenstander is blijvend gedurende de hele campagne.\n\n Je hebt 3 aanvals mogelijkheden, coördineer dus met je clan genoten om zoveel schade als mogelijk te doen!\n\n na de campagne ontvang je een beloning bij je thuisbasis. \n\n Elke campagne duurt 24 uur. ";
    }

    protected override string getTurkishText()
    {
        return "\n\nSefer Üssüne verilen hasar sefer boyunca kalıcıdır.\n\nÜç saldırı hakkın var, yani azami yıkımı sağlamak için diğer klan üyeleriyle beraber hareket et! \n\nSeferden sonra, şehrinde bir ödül alacaksın. \n\nHer sefer 24 saat sürer.";
    }


}

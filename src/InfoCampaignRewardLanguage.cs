/*
 * Supplies the instruction to pick one reward chest in twelve languages. ClanWarRewardDialog
 * writes this text into text_Info, so the clan war reward dialog shows the same instruction as the
 * campaign one.
 */
using UnityEngine;

public class InfoCampaignRewardLanguage : BaseLanguageAdapter {
	
	/// <summary>
	/// Any edit here also changes the info line of ClanWarRewardDialog, which has no instruction
	/// wording of its own. Each override returns a fixed literal and keeps no state.
	/// </summary>
	protected override string getEnglishText(){
		return "Choose one reward chest which'd you like";
	}
	protected override string getSpanishText (){
		return "Escoge un cofre de recompensa que te guste"; 
	}
	protected override string getRussianText (){
		return "Выберите тот сундук, который вам больше нравится";
	}
	protected override string getItalianText (){
		return "Scegli la cesta che preferisci come ricompensa"; 
	}
	protected override string getChineseSimpleText(){
		return "选择一个您喜欢的奖励箱";
	}
	protected override string getChineseTradText (){
		return "選擇一個您喜歡的獎勵箱";
	}
	protected override string getJapaneseText (){
		return "好きな宝箱を選んでください"; 
	}
	protected override string getGermanText (){
		return "Wähle eine Belohnungstruhe, die Dir gefällt"; 
	}
	protected override string getFrenchText (){
		return "Choisissez le coffre de récompense que vous désirez"; 
	}

    protected override string getVietNamText()
    {
        return "Chọn một rương quà mà bạn thích";
    }

    protected override string getDutchText()
    {
        return "Kies de beloningskist die je wil";
    }

    protected override string getTurkishText()
    {
        return "İstediğin ödül sandığını seç";
    }

}

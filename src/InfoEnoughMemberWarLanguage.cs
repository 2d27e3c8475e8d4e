/*
 * Supplies the note that ten members are needed to start, in twelve languages. StartClanWarDialog
 * writes it into noteInfoMemberText during Start.
 */
using UnityEngine;

public class InfoEnoughMemberWarLanguage : BaseLanguageAdapter {
	

	protected override string getEnglishText(){
		// The count 10 is written into every literal, and StartClanWarDialog never reads or checks
		// it, so a different member requirement means editing all twelve strings by hand.
		return "Full 10 members can start!";
	}
	protected override string getSpanishText (){
		return "Completo 10 miembros pueden empezar!";
	}
	protected override string getRussianText (){
		return "Полный 10 членов могут начать!";
	}
	protected override string getItalianText (){
		return "Completa 10 membri possono iniziare!";
	}
	protected override string getChineseSimpleText(){
		return "完整的10名会员可以开始!";
	}
	protected override string getChineseTradText (){
		return "完整的10名會員可以開始!";
	}
	protected override string getJapaneseText (){
		return "フル 10 のメンバーが始めることができます!";
	}
	protected override string getGermanText (){
		return "Volle 10 Mitglieder können beginnen!";
	}
	protected override string getFrenchText (){
		return "Complet 10 membres peuvent commencer!";
	}
    protected override string getVietNamText()
    {
        return "Đủ 10 thành viên mới có thể bắt đầu !";
    }
    protected override string getDutchText()
    {
        return "Volledige 10 leden kunnen beginnen!";
    }
    protected override string getTurkishText()
    {
        return "Tam 10 üye başlayabilirsiniz!";
    }
}

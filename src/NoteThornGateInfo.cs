public class NoteThornGateInfo : BaseLanguageAdapter {
	protected override string getSpanishText ()
	{
		return "Regresa el daño a los atacantes";
	}

	protected override string getRussianText ()
	{
		return "Наносят ответный урон атакующим врукопашную";
	}

	protected override string getEnglishText ()
	{
		// No percentage is written into the text, so the note stays accurate whatever value the
		// dialog's rate cell shows.
		return "Returns damage to melee attackers.";
	}

	protected override string getItalianText ()
	{
		return "Restituisce il danno agli attaccanti della mischia.";
	}

	protected override string getChineseSimpleText ()
	{
		return "回损近战攻击者。";
	}

	protected override string getChineseTradText ()
	{
		// Traditional-character counterpart of the simplified string above; both end with a
		// full-width stop.
		return "回損近戰攻擊者。";
	}

	protected override string getJapaneseText ()
	{
		return "打撃攻撃に対して反撃を行う";
	}

	protected override string getGermanText ()
	{
		return "Gibt Nahkampfangreifern Schaden zurück.";
	}

	protected override string getFrenchText ()
	{
		return "Renvoie des dégats à l'attaquant mélée.";
	}

	protected override string getVietNamText ()
	{
		return "Phản lại sát thương đối với tấn công cận chiến ";
	}

	protected override string getDutchText ()
	{
		return "Retourneert schade aan melee-aanvallers.";
	}
	
	protected override string getTurkishText ()
	{
		return "Yakın saldırganlara geri hasar verir.";
	}
}

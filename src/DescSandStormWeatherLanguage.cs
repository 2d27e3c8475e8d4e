/// <summary>
/// Holds the sand-storm weather description, a flavor line and a ranged-miss chance, in each
/// supported language. DescWeather creates one for BattleCondition.SandStorm and returns its
/// getText result.
/// </summary>
public class DescSandStormWeatherLanguage : BaseLanguageAdapter {
	public DescSandStormWeatherLanguage() {
	}

	/// <summary>
	/// The miss percentage is typed literally into each string, so a balance change means checking
	/// and editing every translation by hand.
	/// </summary>
	protected override string getEnglishText() {
		return "Can't see! Too much sand in the eyes. Effect : Ranged attack have 50% chance to miss";
	}
	
	protected override string getSpanishText() {
		return "¡No puedo ver! Hay mucha arena en mis ojos. Efecto: El rango de ataque tiene un 50% de oportunidad de fallar";
	}
	
	protected override string getRussianText() {
		return "Ничего не видно! Слишком много песка. Эффект: дальние атаки будут срываться с вероятностью 50%";
	}
	
	protected override string getItalianText() {
		return "Non vedo niente! Troppa sabbia negli occhi. Effetto: L'attacco ha il 50% di probabilità di non andare a segno";
	}
	
	protected override string getChineseSimpleText() {
		// Both Chinese strings break onto a second line with an embedded newline before the
		// effect, while the other languages run on one line.
		return "看不到！ 眼睛里的沙子太多了。\n效果：有50％的机会错过远程攻击";
	}
	
	protected override string getChineseTradText() {
		return "看不到！眼睛裡的沙子太多了。\n效果：有50％的機會錯過遠程攻擊";
	}
	
	protected override string getJapaneseText() {
		return "何も見えない！目に砂が…！. 効果：長距離攻撃が50%の確率で外れる";
	}
	
	protected override string getGermanText() {
		return "Ich kann nichts sehen! Zu viel Sand in den Augen.Effekt: 50% Chance, dass Fernangriffe verfehlen";
	}
	
	protected override string getFrenchText() {
		return "Je ne vois pas! Trop de sable dans les yeux. Effet: Attaque à distance ont 50% de chances de manquer";
	}
	
	protected override string getVietNamText() {
		return "Tôi không thể thấy!Có quá nhìu cát trong mắt tôi . Tác Dụng : Các đòn tấn công từ xa có 50% hụt ";
	}
	
	protected override string getDutchText() {
		return "Ik zie niks! Teveel zand in mijn ogen.Effect: SChietaanvallen hebben 25% kans om te missen";
	}
	
	protected override string getTurkishText() {
		return "Göremiyorum! Gözümde çok kum var.Etkisi: Menzilli saldırıların %25 ıskalama ihtimali var";
	}
}

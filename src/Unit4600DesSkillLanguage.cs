/// <summary>
/// Returns fixed descriptions of the scorpion charge-and-poison skill across twelve language
/// overrides. Each override is a standalone literal with no formatting or shared state. The numbers
/// in the text are written directly into the strings rather than read from battle constants.
/// </summary>
public class Unit4600DesSkillLanguage : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return "El caparazón endurecido ayuda a los escorpiones a penetrar profundamente en las líneas enemigas (4 líneas). Cuidado con sus picaduras venenosas, ya que reducirá la defensa del enemigo (reduce el 30% del armadura enemiga).";
	}

	protected override string getRussianText()
	{
		return "Твёрдый панцирь скорпиона позволяет ему проникать глубоко в ряды врагов (на 4 линии). Стерегитесь ядовитого жала! Оно снижает защиту противников (уменьшает броню врагов на 30%)";
	}

	protected override string getEnglishText()
	{
		// The figures "4 lines" and "30%" are hard-coded here and repeated inside the other
		// translations. If the skill's values change, every literal in this class has to be edited
		// to match.
		return "The hardened shell helps scorpions to charge deep into the enemy lines (4 lines). Beware their poisonous stings as it will lower enemy's defence (Reduce 30% enemy armor)";
	}

	protected override string getItalianText()
	{
		return "Lo scudo indurito aiuta gli scorpioni a caricare in profondità nelle linee nemiche (4 linee). Attento ai loro pungiglioni avvelenati che possono abbassare la difesa del nemico (Riduce del 30% l'armatura del nemico)";
	}

	protected override string getChineseSimpleText()
	{
		// The Chinese variants insert \n between the charge sentence and the poison sentence, so
		// the description displays as two lines.
		return "硬化的壳帮助蝎子深入敌方的线（4线）。\n小心他们的毒蜇，因为它会降低敌人的防守（减少30％的敌方装甲）";
	}

	protected override string getChineseTradText()
	{
		return "硬化的殼幫助蝎子深入敵方的線（4線）。\n小心他們的毒蜇，因為它會降低敵人的防守（減少30％的敵方裝甲）";
	}

	protected override string getJapaneseText()
	{
		// The Japanese text also breaks onto two lines with \n, after the line-count clause.
		return "硬い甲殻を使い、敵のライン（4ライン）の深くにまで攻め入る。\n防御力を低下させる毒針には要注意";
	}

	protected override string getGermanText()
	{
		return "Dank ihrer harten Schale können Skorpione tief in die feindlichen Linien vordringen (4 Linien). Ihre giftigen Stiche schwächen die Verteidigung des Feindes (reduzieren 30% der gegnerischen Rüstung) ";
	}

	protected override string getFrenchText()
	{
		return "Leur carapace durcie aide les scorpions à charger profondément dans les lignes ennemies (4 lignes). Méfiez-vous de leurs piqûres vénéneuses qui diminuera la défense de l'ennemi (Réduis de 30% les armures ennemies)";
	}

	protected override string getVietNamText()
	{
		return "Vỏ cứng sẽ giúp bọ cạp đâm sâu vào hàng ngũ của kẻ thù (4 hàng dọc). Chú ý : chất độc của nó vì sẽ giảm phòng thủ của đối phương (Giảm 30% giáp của đối phương)";
	}

	protected override string getDutchText()
	{
		return "De geharde schelp helpt schorpioenen om diep in de vijandelijke linies te belanden (4 lijnen). Pas op voor hun giftige steken omdat het de verdediging van de vijand zal verlagen (30% vijandelijk pantser verminderen)";
	}

	protected override string getTurkishText()
	{
		return "Sertleştirilmiş kabuk akreplerin düşman hatlarında derinlere hücum etmesine yardımcı olur (4 sıra). Düşmanın savunmasını düşüren zehirli iğnelerine dikkat et (Düşman zırhını %30 azaltır)";
	}
}

/// <summary>
/// Builds the miracle gate's note in twelve languages by inserting a turn count into each sentence
/// with string.Format. The count is read once, in the constructor, from BattleConstant under "Gate
/// Miracle Turn"; MiracleWallInfoDialogAdapter creates a new instance per getNote call, so the
/// dialog picks up the current constant.
/// </summary>
public class NoteMiracleGateInfo : BaseLanguageAdapter {
	/// <summary>
	/// The only value substituted into the sentences, as argument {0}.
	/// </summary>
	int turnRound;
	 
	public NoteMiracleGateInfo ()
	{
		// Reading here rather than in each override makes every language of one instance report
		// the same number.
		turnRound = BattleConstant.getInt("Gate Miracle Turn");
	}
	
	protected override string getSpanishText ()
	{
		return string.Format ("Para proteger unidades de defensa para cada {0} rondas por convocar un escudo de milagro (reducir el 100% de daño del primer ataque)",turnRound);
	}

	protected override string getRussianText ()
	{
		return string.Format ("Для защиты оборонительные подразделения для каждого {0} раундов путем вызова чудо щит (уменьшить повреждение 100% первого нападения)",turnRound);
	}

	protected override string getEnglishText ()
	{
		// With a turn count of 3 this yields "To protect defense units for each 3 rounds by
		// summoning a miracle shield (reduce 100% damage of the first attack)".
		return string.Format ("To protect defense units for each {0} rounds by summoning a miracle shield (reduce 100% damage of the first attack)",turnRound);
	}

	protected override string getItalianText ()
	{
		return string.Format ("Per proteggere le unità di difesa per ogni {0} giri tramite l'evocazione di uno scudo di miracolo (ridurre il danno del 100% del primo attacco)",turnRound);
	}

	protected override string getChineseSimpleText ()
	{
		// Word order differs by language but each string uses only index {0}; adding a second
		// placeholder would require a second argument in all twelve calls.
		return string.Format ("通过召唤一个奇迹盾牌来保护每{0}回合的防卫单位 (减少第一次攻击的100% 伤害)",turnRound);
	}

	protected override string getChineseTradText ()
	{
		return string.Format ("通過召喚一個奇跡盾牌來保護每{0}回合的防衛單位 (減少第一次攻擊的100% 傷害)",turnRound);
	}

	protected override string getJapaneseText ()
	{
		return string.Format ("奇跡の盾を召喚で {0} ラウンドごとの防衛ユニットを保護するために (最初の攻撃のダメージを 100% 削減)",turnRound);
	}

	protected override string getGermanText ()
	{
		return string.Format ("Verteidigungseinheiten für jeweils {0} Runden zu schützen, indem ein Wunder-Schild zu beschwören (100 % Schaden des ersten Angriffs reduzieren)",turnRound);
	}

	protected override string getFrenchText ()
	{
		return  string.Format ("Pour protéger les unités de défense pour chaque {0} tours en convoquant un bouclier de miracle (réduire de 100 % de dégâts de la première attaque)",turnRound);
	}

	protected override string getVietNamText ()
	{
		return string.Format ("Bảo vệ lính thủ cách mỗi {0} hiệp sẽ tạo một lớp lá chắn huyền bí (Giảm 100% sát thương của lần đánh đầu tiên) ",turnRound);
	}

	protected override string getDutchText ()
	{
		return string.Format ("Bescherm defensie-eenheden voor elke {0} rondes door een wonderschild op te roepen (verminder 100% schade van de eerste aanval) ",turnRound);
	}
	
	protected override string getTurkishText ()
	{
		return string.Format ("Savunma birimleri her {0} tur için bir mucize kalkan çağırma korumak için (% 100 hasar ilk saldırı azaltmak)",turnRound);
	}

}

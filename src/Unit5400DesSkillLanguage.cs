/// <summary>
/// Formats a periodic miracle-shield description with four overrides: English, Vietnamese, Dutch
/// and Turkish. Each override reads the integer constant "Gate Miracle Turn" on every call and
/// inserts it as the round interval.
/// </summary>
public class Unit5400DesSkillLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		// The constant is looked up again on every call. If it is 3, the text reads "for each 3
		// rounds".
		return string.Format("To protect defense units for each {0} rounds by summoning a miracle shield (reduce 100% damage of the first attack)", BattleConstant.getInt("Gate Miracle Turn"));
	}

	protected override string getVietNamText()
	{
		return string.Format("Bảo vệ lính thủ cách mỗi {0} hiệp sẽ tạo một lớp lá chắn huyền bí (Giảm 100% sát thương của lần đánh đầu tiên) ", BattleConstant.getInt("Gate Miracle Turn"));
	}

	protected override string getDutchText()
	{
		return string.Format("Bescherm defensie-eenheden voor elke {0} rondes door een wonderschild op te roepen (verminder 100% schade van de eerste aanval) ", BattleConstant.getInt("Gate Miracle Turn"));
	}

	protected override string getTurkishText()
	{
		return string.Format("Savunma birliklerini her {0} turda bir, bir mucize kalkanı çağırarak korur (ilk saldırının hasarını %100 azaltır) ", BattleConstant.getInt("Gate Miracle Turn"));
	}
}

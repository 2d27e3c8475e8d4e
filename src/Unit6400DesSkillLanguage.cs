/// <summary>
/// Returns fixed descriptions of a start-of-round fire wave with four overrides: English,
/// Vietnamese, Dutch and Turkish. Each override returns a standalone literal with no formatting or
/// shared state.
/// </summary>
public class Unit6400DesSkillLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Calls a devastating wave of fire will burn troops ( inflict direct damage on health ) at the beginning of each round";
	}

	protected override string getVietNamText()
	{
		return "Tạo một luồng lửa đốt cháy ngẫu nhiên một hàng của đối thủ và gây sát thương trực tiếp vào máu ở mỗi hiệp";
	}

	protected override string getDutchText()
	{
		return "Een verwoestende golf van vuur zal troepen in een willekeurige rij verbranden en aan het begin van elke ronde directe schade aan de gezondheid toebrengen.";
	}

	protected override string getTurkishText()
	{
		return "Bir yangın dalgası, her turun başında rastgele bir sıradaki birlikleri yakar ve sağlıkta doğrudan hasara neden olur.";
	}
}

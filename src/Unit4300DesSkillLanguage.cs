/// <summary>
/// Builds the dire-wolf skill description across twelve language overrides, inserting a damage
/// multiplier taken from battle constants. Each override first calls setData to refresh the shared
/// amplifyingOutgoingDamageRate field. It then formats that field into its own localized sentence,
/// so every formatted number reflects the constant as it stands at call time rather than at
/// construction.
/// </summary>
public class Unit4300DesSkillLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Holds the multiplier shown in the text. Only setData writes it, and each override reads it
	/// right after, so its value between calls carries no meaning.
	/// </summary>
	private float amplifyingOutgoingDamageRate;
	private void setData()
	{
		// Adds 1 to the constant named "Wolf Unmounted Bonus" to turn it into a multiplier. For
		// example, a constant of 0.5 yields 1.5, which is shown as "x1.5".
		amplifyingOutgoingDamageRate = BattleConstant.getFloat("Wolf Unmounted Bonus") + 1f;
	}

	protected override string getSpanishText()
	{
		setData();
		// setData has to run before Format. Otherwise the field holds its default 0 or whatever an
		// earlier call left there.
		return string.Format("¡Estos terribles lobos son los que hacen que la caballería Orco sea peligrosa! Provocan pesadillas a todos los soldados a pie. (Daño x{0}).", amplifyingOutgoingDamageRate);
	}

	protected override string getRussianText()
	{
		setData();
		return string.Format("Орки опасны, но их волки ещё опаснее! Настоящий кошмар для всех пехотинцев (x{0} урона)", amplifyingOutgoingDamageRate);
	}

	protected override string getEnglishText()
	{
		setData();
		// The float is formatted with the current culture. Under a comma-decimal culture a value
		// of 1.5 appears as "x1,5".
		return string.Format("These dire wolves are what make Orc cavalry dangerous! It gives Nightmare to all foot soldiers.(x{0} Damage)", amplifyingOutgoingDamageRate);
	}

	protected override string getItalianText()
	{
		setData();
		return string.Format("Questi terribili lupi è ciò che rende pericoloso il calvario degli Orchi! Sono da incubo per tutta la fanteria. (Danno x{0})", amplifyingOutgoingDamageRate);
	}

	protected override string getChineseSimpleText()
	{
		setData();
		// Both Chinese variants contain an explicit \n, so the sentence breaks onto two lines
		// before the damage figure.
		return string.Format("这些可怕的狼是使兽人的骑兵危险的东西！\n它是所有步兵的噩梦（x{0}伤害）", amplifyingOutgoingDamageRate);
	}

	protected override string getChineseTradText()
	{
		setData();
		return string.Format("這些可怕的狼是使獸人的騎兵危險的東西！\n它是所有步兵的噩夢（x{0}傷害）", amplifyingOutgoingDamageRate);
	}

	protected override string getJapaneseText()
	{
		setData();
		return "どう猛な狼とオークが組み合わさり、\n徒歩で移動する敵に悪夢を届ける";
	}

	protected override string getGermanText()
	{
		setData();
		return string.Format("Diese furchteinflößenden Wölfe machen aus der Ork-Kavallerie einen gefährlichen Machtfaktor! Alle Fußsoldaten werden davon Alpträume haben (x{0} Schaden)", amplifyingOutgoingDamageRate);
	}

	protected override string getFrenchText()
	{
		setData();
		return string.Format("Ces loups sont ce qui rend la cavalerie orque dangereuse ! Ils donnent des cauchemars à tous les fantassins. (x{0} Dommages)", amplifyingOutgoingDamageRate);
	}

	protected override string getVietNamText()
	{
		setData();
		return string.Format("Những con sói này làm cho Orc kỵ binh trở nên nguy hiểm! Nó là ác mộng của tất cả các binh lính bộ binh(x {0} Sát thương)", amplifyingOutgoingDamageRate);
	}

	protected override string getDutchText()
	{
		setData();
		return string.Format("Deze verschrikkelijke wolven maken Ork-cavalerie gevaarlijk! Het geeft nachtmerries aan alle voetsoldaten. (X{0} Schade)", amplifyingOutgoingDamageRate);
	}

	protected override string getTurkishText()
	{
		setData();
		return string.Format("Ork süvarilerini tehlikeli yapan bu korkunç kurtlar! Bütün piyade askerlere Kabus verir. ({0}x hasar)", amplifyingOutgoingDamageRate);
	}
}

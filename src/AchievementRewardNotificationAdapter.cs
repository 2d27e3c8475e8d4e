/// <summary>
/// Supplies the "Achievement Rewards" caption in twelve languages and marks it as an info
/// notification, so the inherited show() posts it through NotifyController. Any language not
/// overridden here uses the version inherited from BaseLanguageAdapter.
/// </summary>
public class AchievementRewardNotificationAdapter : BaseNotificationAdapter
{
	protected override string getEnglishText()
	{
		return "Achievement Rewards";
	}

	protected override string getSpanishText()
	{
		return "Recompensas de logros";
	}

	protected override string getRussianText()
	{
		return "Награда за достижение";
	}

	protected override string getItalianText()
	{
		return "Ricompense Conquistate";
	}

	protected override string getChineseSimpleText()
	{
		return "成就奖励";
	}

	protected override string getChineseTradText()
	{
		return "成就獎勵";
	}

	protected override string getJapaneseText()
	{
		return "成果による報酬";
	}

	protected override string getGermanText()
	{
		return "Leistungsbelohnungen ";
	}

	protected override string getFrenchText()
	{
		return "Récompenses de Succès";
	}

	protected override string getVietNamText()
	{
		return "Thành tích";
	}

	protected override string getDutchText()
	{
		return "Prestatie beloningen";
	}

	protected override string getTurkishText()
	{
		return "Başarım Ödülleri";
	}

	/// <summary>
	/// Returns info, the same value as the base default, so show() posts this caption with
	/// informational rather than warning severity.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.info;
	}
}

/// <summary>
/// Holds the 'assault Black Fortress to unlock' message as one fixed string per language. Each
/// protected override of a BaseLanguageAdapter method returns its string unchanged, and the class
/// keeps no state.
/// </summary>
public class BlackFortressToUnlockLanguage : BaseLanguageAdapter{

	public BlackFortressToUnlockLanguage()
	{
	}

	protected override string getSpanishText()
	{
		// The embedded \n splits the message over two lines in a UI Text. The spaces next to it
		// stay in the output as trailing and leading spaces. The Italian, Chinese and Japanese
		// strings have no break and stay on one line.
		return "Atacar la fortaleza  \n negra para desbloquear";
	}

	protected override string getRussianText()
	{
		return "Для разблокировки возьмите \n  штурмом Чёрную крепость";
	}

	protected override string getEnglishText()
	{
		return "Assault Black Fortress \n to unlock";
	}

	protected override string getItalianText()
	{
		return "Fai un Assalto alla Fortezza Nera per Sbloccare" ;
	}

	protected override string getChineseSimpleText()
	{
		return "攻击黑堡垒解锁";
	}

	protected override string getChineseTradText()
	{
		return "攻擊黑堡壘解鎖";
	}

	protected override string getJapaneseText()
	{
		return "黒の城塞を撃破でロック解除";
	}

	protected override string getGermanText()
	{
		return "Greife die Schwarze Festung an, \n  um freizuschalten";
	}

	protected override string getFrenchText()
	{
		return "Attaquez la Forteresse Noire \n  pour déverrouiller";
	}

	protected override string getVietNamText()
	{
		return "Tấn Công Black Fortress \n sẽ mở khóa";
	}

	protected override string getDutchText()
	{
		return "Versla de Zwarte Vesting\n om te openen";
	}

	protected override string getTurkishText()
	{
		return "Kilidini açmak için Kara\n Kalelere saldır.";
	}
}

/// <summary>
/// Note text for warship info dialogs, one fixed two-part string per language for twelve languages.
/// Every warship adapter inherits getNote from WarshipInfoDialogAdapter, which builds this class
/// and returns its getText. So the cavalry, vanguard, reaper and supporter dialogs all show the
/// same note.
/// </summary>
public class NoteWarShipInfo : BaseLanguageAdapter
{
	protected override string getSpanishText ()
	{
		return "La caballería entrena y traslada a tus tropas de ataque. Mejora la caballería para transportar más tropas a la batalla";
	}
	
	protected override string getRussianText ()
	{
		return "Военный корабль тренирует и перевозит ваши войска. Повышая уровень военного корабля, вы сможете перевозить большее количество войск.";
	}
	
	protected override string getEnglishText ()
	{
		// The English text is a description followed by an upgrade hint. The other languages
		// follow the same two-part shape, so text added for a new language keeps the note
		// consistent across locales.
		return "Warship trains and loads your attacking troops. Upgrade warship to carry more troops into battle";
	}
	
	protected override string getItalianText ()
	{
		return "La Nave da Guerra addestra e scarica le truppe. Fai aumentare di livello la Nave da Guerra per trasportare più truppe in battaglia.";
	}
	
	protected override string getChineseSimpleText ()
	{
		return "军舰训练和装载你的攻击部队。 升级军舰将军队战斗";
	}
	
	protected override string getChineseTradText ()
	{
		return "軍艦訓練和裝載你的攻擊部隊。 升級軍艦將軍隊戰鬥";
	}
	
	protected override string getJapaneseText ()
	{
		return "軍艦は舞台の訓練と補充を行います。これをアップグレードすることで戦場により多くの舞台を送り込めるようになります。";
	}
	
	protected override string getGermanText ()
	{
		// The German string ends with a trailing space, which is returned as part of the note.
		return "Das Kriegsschiff trainiert und nimmt Deine angreifenden Truppen an Bord. Verbessere das Kriegsschiff, um mehr Truppen in die Schlacht zu bringen. ";
	}
	
	protected override string getFrenchText ()
	{
		return "Le Vaisseau de Guerre entraîne et charge vos troupes attaquantes. Améliorez le Vaisseau de Guerre pour transporter plus de troupes dans la bataille";
	}
	
	protected override string getVietNamText ()
	{
		// No formatting is applied, so the Vietnamese text is shown exactly as written, including
		// its missing space after the first period.
		return "Tàu chiến giúp tái tạo và chứa lính tấn công của bạn.Nâng cấp tàu chiến để đưa thêm lính vào trận đánh";
	}
	
	protected override string getDutchText ()
	{
		return "Oorlogsschip traint en laadt je aanvallende troepen. Upgrade oorlogsschip om meer troepen in de strijd te voeren";
	}
	
	protected override string getTurkishText ()
	{
		return "Savaş gemisi saldıracak askerleri eğitir ve yükler. Savaşa daha çok asker taşımak için savaş gemisini geliştir";
	}
}

/// <summary>
/// Supplies a short description of the castle in twelve languages by overriding
/// BaseLanguageAdapter's protected per-language getters. Each getter returns one fixed literal. The
/// class has no fields and does nothing beyond returning these strings, so each call gives the same
/// result in any order. The texts do not all say the same thing. The English, Russian, Italian,
/// simplified Chinese, German, French, Vietnamese, Dutch and Turkish versions mention storing more
/// resources and unlocking units and buildings. The Spanish, Japanese and traditional Chinese
/// versions carry only part of that. The German and Turkish literals end in a space, which is part
/// of the returned value.
/// </summary>
public class NoteCastleInfo : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return "El castillo es el corazón de tu capital. Mejora el Castillo para almacenar más recursos en la boveda.";
	}

	protected override string getRussianText()
	{
		return "Замок - это сердце вашей столицы. Повышая уровень Замка, вы сможете хранить больше ресурсов. Также вы можете разблокировать дополнительные юниты и здания.";
	}

	protected override string getEnglishText()
	{
		return "Castle is the heart of your capital. Upgrade your Castle to store more resources in the vault. You may also unlock more units and buildings.";
	}

	protected override string getItalianText()
	{
		return "Il Castello è il cuore della capitale. Fai aumentare di livello il Castello per immagazzinare più risorse al suo interno. Puoi anche sbloccare nuovi edifici ed unità.";
	}

	protected override string getChineseSimpleText()
	{
		return "城堡是你首都的心脏。 升级城堡以在库中存储更多的资源。 您也可以解锁更多的单位和建筑物。";
	}

	protected override string getChineseTradText()
	{
		return "城堡是你首都的心臟。你也可以解鎖更多的單位和建築物。";
	}

	protected override string getJapaneseText()
	{
		return "城塞は首都の要。これをアップグレードすることで貯蔵できる物資の量が増加します。他の建物のロックを解除することも可能です。";
	}

	protected override string getGermanText()
	{
		return "Das Schloss ist das Herz Deiner Hauptstadt. Verbessere das Schloss, um mehr Ressourcen im Tresor lagern zu können. Du kannst dadurch auch weitere Einheiten und Gebäude freischalten. ";
	}

	protected override string getFrenchText()
	{
		return "Le Château est le cœur de votre capitale. Améliorez le Château pour stocker plus de ressources dans le coffre-fort. Vous pouvez également déverrouiller plus d'unités et de bâtiments.";
	}

	protected override string getVietNamText()
	{
		return "Lâu đài là trung tâm của thành phố của bạn . Nâng cấp lâu đài để nâng sức chứa của kho và bạn có thể mở khóa nhiều lính và công trình";
	}

	protected override string getDutchText()
	{
		return "Het kasteel is het hart van jouw hoofdstad. Upgrade het kasteel om meer middelen op te slaan in de kluis. je kunt ook nieuwe eenheden en gebouwen ontsluiten";
	}

	protected override string getTurkishText()
	{
		return "Kale şehrinin kalbidir. Kasada daha fazla kaynak depolamak için Kaleyi geliştir. Aynı zamanda daha çok birliğin ve binaların kilidini açabilirsin. ";
	}
}

/// <summary>
/// Supplies a long promotional note in twelve languages. It announces new maps and asks players to
/// gather Scrolls and cooperate with their clan in joint attacks. Each BaseLanguageAdapter getter
/// override returns one fixed literal with no explicit line break, so any wrapping is left to
/// whatever displays the text.
/// </summary>
public class NoteClanDefaulteLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Empty constructor, because the note has no parts that vary.
    /// </summary>
    public NoteClanDefaulteLanguage()
    {

    }
    
	protected override string getEnglishText ()
	{
		return "Discover new maps: The Black Knight Strongholds! Gather Scrolls and cooperate with your Clan to launch joint offensives against Black Knight armies";
	}
	protected override string getSpanishText ()
	{
		return "Descubre nuevos mapas: ¡Las fortalezas del Caballero Negro! Reúne papiros y coopera con tu Clan luchar juntos contra el ejercito del Caballero Negro";
	}
	protected override string getRussianText ()
	{
		return "Исследуйте новые карты: Крепости Чёрных рыцарей! Соберите Свитки и вместе со своим кланом выступите против армии Чёрных рыцарей.";
    }
	protected override string getItalianText ()
	{
		return "Scopri nuove mappe: La Roccaforte del Cavalire Nero! Raccogli Pergamene e collabora con il tuo Clan per sferrare attacchi contro l'esercito del Cavaliere Nero.";
	}
	protected override string getChineseSimpleText ()
	{
		return "探索新地图：黑骑士据点！ 收集滚动并与您的氏族合作，与黑骑士军队联合";
	}
	protected override string getChineseTradText ()
	{
		return "探索新地圖：黑騎士據點！收集滾動並與您的氏族合作，與黑騎士軍隊聯合";
	}
	protected override string getJapaneseText ()
	{
		return "黒騎士の 領地へ攻め入り、巻物を集め、仲間のクランと共に、黒騎士軍を制圧しよう！";
	}
	/// <summary>
	/// The German, Vietnamese and Dutch literals end with trailing spaces, and those spaces are
	/// returned along with the sentence.
	/// </summary>
	protected override string getGermanText ()
	{
		return "Entdecke neue Karten: Die Black Knight Festungen! Sammle Schriftrollen und kooperiere mit Deinem Clan, um gemeinsam gegen die Armeen der Black Knight anzukämpfen. ";
	}
	protected override string getFrenchText ()
	{
		return "Découvrez de nouvelles cartes : Les Bastions du Chevalier Noir ! Rassemblez des Parchemins et coopérez avec votre Clan pour contrecarrer les armées du Chevalier Noir.";
	}

	protected override string getVietNamText ()
	{
		return "Khám phá bản đồ mới : Black Knight siêu mạnh!Thu thập cuộn giấy và hợp tác với người trong clan khởi động các cuộc tấn công chống lại quân đội Black Knight ";
	}

	protected override string getDutchText ()
	{
		return "Ontdek nieuwe kaarten: De Zwarte Ridder bolwerken! Verzamel perkamenten en werk samen met clangenoten om een offensief te lanceren tegen de legers van de Zwarte Ridder  ";
	}

	protected override string getTurkishText ()
	{
		return "Yeni haritalar keşfet: Kara Şövalye Kaleleri! Parşömen topla ve Kara Şövalyenin ordularına karşı ortak saldırılar yapmak için Klanınla beraber hareket et";
	}
}

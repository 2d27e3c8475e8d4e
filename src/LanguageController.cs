/*
 * Turns the single language stored in RuntimeCenterData.language into UI strings.
 * LanguageManager.init copies the saved preference into that field, and each of its is* predicates
 * compares the field against one SystemLanguage value. BaseLanguageAdapter.getText asks those
 * predicates and calls one virtual hook per language. Each hook falls back to the English text by
 * default, so each string class overrides only the languages it has text for. ReinforceInfoPopup
 * is the one MonoBehaviour here: it fills its label from its adapter at Start and sets a flag on
 * its AutoReinforceController when destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Overrides every language hook except getKoreanText, which falls back to getEnglishText in the
/// base class.
/// </summary>
public class PlayerIdLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Player ID" ;
	}
	protected override string getSpanishText()
	{
		return "ID del jugador" ;
	}
	protected override string getRussianText()
	{
		return "ID игрока" ;
	}
	protected override string getItalianText()
	{
		return "ID Giocatore" ;
	}
	protected override string getChineseSimpleText()
	{
		return "玩家ID" ;
	}
	protected override string getChineseTradText()
	{
		return "玩家ID" ;
	}
	protected override string getJapaneseText()
	{
		return "プレイヤーID" ;
	}
	protected override string getGermanText()
	{
		return "Spieler-ID" ;
	}
	protected override string getFrenchText()
	{
		return "ID Joueur" ;
	}
	protected override string getVietNamText()
	{
		return "Player ID";
	}
	protected override string getDutchText()
	{
		return "Speler ID";
	}
	protected override string getTurkishText()
	{
		return "Oyuncu Kimliği";
	}
}
public class PowerStoneInfoLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		// The \n sequences are explicit line breaks chosen separately for each language, so a
		// reworded translation needs its breaks placed again rather than copied from the English.
		return "Earn Power Stones at the \nSky Pirate and use them \nto upgrade Hero's Items";
	}
	protected override string getRussianText()
	{
		return "Отвоюй камни силы у \nВоздушных пиратов и используй \nих для улучшения экипировки героев" ;
	}
	protected override string getSpanishText()
	{
		return "Gana Piedras de Poder en el \nPirata de los Cielos y utilizalas \npara mejorar los artículos del Héroe" ;
	}
	protected override string getItalianText()
	{
		return "Pietra del Potere\nGuadagna Pietre del Potere a";
	}
	protected override string getChineseSimpleText()
	{
		return "电力石获得电力石" ;
	}
	protected override string getChineseTradText()
	{
		return "電力石獲得電力石" ;
	}
	protected override string getJapaneseText()
	{
		return "パワーストーン\n空の海賊からパワーストーンを稼ぎ";
	}
	protected override string getGermanText()
	{
		return "Kraft-Stein\nVerdiene Kraft-Steine bei den ";
	}
	protected override string getFrenchText()
	{
		return "Pierres de Puissance\nGagnez des Pierres de Puissance au Pirate Céleste \net utilisez-les pour améliorer les Objets Héroïques";
	}
	protected override string getVietNamText()
	{
		return "Kiếm Power Stones ở \nSky Pirate và sử dụng để \n nâng cấp trang bị hero";
	}
	protected override string getDutchText()
	{
		return "Verdien krachtstenen bij de\nLuchtpiraten en gebruik \n ze om helden uitrusting te upgraden";
	}
	protected override string getTurkishText()
	{
		return"Gökyüzü Korsanlarından Güç \nTaşları kazan ve onları\n Kahramanların eşyalarını geliştirmek için kullan";
	}
}
public class PowerStoneLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Power stone" ;
	}
	protected override string getSpanishText()
	{
		return "Piedra de poder";
	}
	protected override string getRussianText()
	{
		return "Камень силы" ;
	}
	protected override string getItalianText()
	{
		return "Pietra del Potere" ;
	}
	protected override string getChineseSimpleText()
	{
		return "电力石" ;
	}
	protected override string getChineseTradText()
	{
		return "電力石" ;
	}
	protected override string getJapaneseText()
	{
		return "パワーストーン" ;
	}
	protected override string getGermanText()
	{
		return "Kraft-Stein" ;
	}
	protected override string getFrenchText()
	{
		return "Pierres de Puissance" ;
	}
	protected override string getVietNamText()
	{
		return "Power stone";
	}
	protected override string getDutchText()
	{
		return "Krachtsteen";
	}
	protected override string getTurkishText()
	{
		return "Güç taiı";
	}
}
/// <summary>
/// The spawner is expected to call setPosition. Start fills the label, and OnDestroy reports back
/// through the controller stored by setPosition.
/// </summary>
public class ReinforceInfoPopup : MonoBehaviour {

	/// <summary>
	/// Set only by setPosition, so it stays null if the popup is spawned without that call, and
	/// OnDestroy then does nothing.
	/// </summary>
	AutoReinforceController RC;
	public Transform content;
	public Text text;

	// Use this for initialization
	void Start () {
		// Start runs once, so the label shows the language stored at that moment. A language
		// change while the popup is open does not update it.
		text.text = new ReinforceInfoPopupLanguage().getText ();
	}

	/// <summary>
	/// Destroying the popup sets the controller's showInfo back to true; the null check skips this
	/// when setPosition was never called.
	/// </summary>
	void OnDestroy()
	{
		if(RC != null)
			RC.showInfo = true;
	}

	/// <summary>
	/// Moves the content child rather than the popup's own transform, so v is a world-space
	/// position for the visible panel; arc is kept for OnDestroy.
	/// </summary>
	public void setPosition(Vector3 v, AutoReinforceController arc)
	{
		RC = arc;
		content.transform.position = v;
	}
}
/// <summary>
/// Only English is overridden, so getText returns this sentence for every stored language.
/// </summary>
public class ReinforceInfoPopupLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Endless Reserves allows troops to be trained instantly without waiting times. Reinforce gold costs still apply." ;
	}
}
public class ScrollInfoLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		// The + joins constant literals, so the result is one string identical to a single literal
		// with the same characters.
		return "This is your Clan Scroll.\nUse it to open Campaign Stage.\n" +"Defeat Enemy on your map to \nget more!" ;
	}
	protected override string getSpanishText()
	{
		return "Este es el Papiro de tu Clan. \nUtilízalo para abrir escenarios de campaña. \n" + "¡Derrota a los enemigos en tu mapa para \nobtener más!" ;
	}
	protected override string getRussianText()
	{
		return "Это свитки вашего клана. \nОни нужны для открытия уровней в кампании. \n" + "Побеждайте врагов на карте, \nчтобы получить больше свитков!";
	}
	protected override string getItalianText()
	{
		return "Queste sono le Pergamene del tuo Clan. \nUsale per aprire delle Campagne. \n" + "Sconfiggi il nemico sulla mappa per averne di più!" ;
	}
	protected override string getChineseSimpleText()
	{
		return "这是你的氏族卷轴。\n " +"使用它来打开广告系列阶段。 \n" + "在您的地图上击败敌人以获得更多！" ;
	}
	protected override string getChineseTradText()
	{
		return "這是你的氏族捲軸。 \n" + "使用它來打開廣告系列階段。 \n" + "在您的地圖上擊敗敵人以獲得更多！" ;
	}
	protected override string getJapaneseText()
	{
		return "巻物を使うとキャンペーン\nステージを始めることができます。\n"+ "これを獲得するにはマップ上で敵をどんどん撃破しましょう" ;
	}
	protected override string getGermanText()
	{
		return "Dies ist Deine Clan-Schriftrolle. \nVerwende sie, um Kampagnenstufen freizuschalten. \n" + "Besiege Feinde auf Deiner Karte, \num zusätzliche zu erhalten! " ;
	}
	protected override string getFrenchText()
	{
		return "Voici vos Parchemins de Clan. \nBattez les Ennemis sur votre carte \npour en récupérer plus ! " ;
	}
	protected override string getVietNamText()
	{
		return "Đây là cuộn giấy Clan của bạn.\n Sử dụng nó để mở Campaign Stage.\n"+ " Tiêu điệt kẻ thù trên bản đồ của bạn để \n lấy nó!";
	}
	protected override string getDutchText()
	{
		return "Dit is je Clan perkamenten. \nGebruik het om Campagnes te openen. \n"+ "Versla vijanden op je kaart om meer te krijgen!";
	}
	protected override string getTurkishText()
	{
		return "Bu senin Klan Parşömenin.\n Sefer bölümlerini açmak için kullan.\n"+ " Haritadaki Düşmanları yenerek dahasını kazan!";
	}
}
public class ScrollLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Scroll" ;
	}
	protected override string getRussianText()
	{
		return "Свитки" ;
	}
	protected override string getSpanishText()
	{
		return "Papiro" ;
	}
	protected override string getItalianText()
	{
		return "Pergamena" ;
	}
	protected override string getChineseSimpleText()
	{
		return "卷" ;
	}
	protected override string getChineseTradText()
	{
		return "卷" ;
	}
	protected override string getJapaneseText()
	{
		return "巻物" ;
	}
	protected override string getGermanText()
	{
		return "Schriftrolle" ;
	}
	protected override string getFrenchText()
	{
		return "Parcheminss" ;
	}
	protected override string getVietNamText()
	{
		return "Cuộn giấy";
	}
	protected override string getDutchText()
	{
		return "Perkament";
	}
	protected override string getTurkishText()
	{
		return "Parşömen";
	}
}
public class ShieldInfoLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		// The shield duration is computed on each getText call rather than cached.
		// BattleConstant.getLong("AttackShieldCost") is divided by 1000 and formatted by
		// GameUtils.formatDateTime, so a stored 7200000 is passed as 7200. Only English is
		// overridden, so every language gets this English sentence with the formatted time
		// inserted.
		return "Shields prevent attacks from others\nto raid Resources. Shields aren't\naffected by browsing targets or\nrevenge but they will shorten " + GameUtils.formatDateTime(BattleConstant.getLong("AttackShieldCost") / 1000, false) +"\nif you start an attack.";
	}
}
public class InfoTicketPopupLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Tickets are used to attack special lands. \n"+"Defeat enemies to get tickets.";
	}
	protected override string getRussianText()
	{
		return "Вы можете получить \nбилеты, защищая земли на \n"+"карте мира!";
	}
	protected override string getSpanishText()
	{
		return "¡Ten la oportunidad \nde ganar tickets defendiendo \n"+"lugares en el Mapa Mundial!";
	}
	protected override string getItalianText()
	{
		return "Datti la possibilità \ndi guadagnare dei Ticket sconfiggendo \ndelle terre nella Mappa del Mondo!";
	}
	protected override string getChineseSimpleText()
	{
		return "有机会通过击败世界地图上的土地赚取门票！";
	}
	protected override string getChineseTradText()
	{
		return "有機會通過擊敗世界地圖上的土地賺取門票！";
	}
	protected override string getJapaneseText()
	{
		return "ワールドマップで土地を掌握し\nてチケットを獲得するチャンス！" ;
	}
	protected override string getGermanText()
	{
		return "Erhalte die Möglichkeit, Tickets zu verdienen,\nindem Du Länder auf der Weltkarte besiegst! " ;
	}
	protected override string getFrenchText()
	{
		return "Vous avez des chances \nde gagner des Tickets en battant \ndes contrées sur la Carte du Monde !" ;
	}
	protected override string getVietNamText()
	{
		return "Có cơ hội kiếm được \n Vé bằng cách đánh bại các vùng đất \n trên Bản đồ thế giới!";
	}
	protected override string getDutchText()
	{
		return "Heb kansen om Tickets\n te verdienen door land te verslaan \n op de wereldkaart!";
	}
	protected override string getTurkishText()
	{
		return "Dünya Haritasında bir yerler fethederek \nBilet kazanabilirsin!";
	}
}
public class TicketLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Ticket";
	}
	protected override string getRussianText()
	{
		return "Билет";
	}
	protected override string getSpanishText()
	{
		return "Ticket";
	}
	protected override string getItalianText()
	{
		return "Ticket";
	}
	protected override string getChineseSimpleText()
	{
		return "票";
	}
	protected override string getChineseTradText()
	{
		return "票";
	}
	protected override string getJapaneseText()
	{
		return "チケット";
	}
	protected override string getGermanText()
	{
		return "Ticket";
	}
	protected override string getFrenchText()
	{
		return "Ticket";
	}
	protected override string getVietNamText()
	{
		return "Vé";
	}
	protected override string getDutchText()
	{
		return "Ticket";
	}
	protected override string getTurkishText()
	{
		return "Bilet";
	}
}
/// <summary>
/// Callers only use getText, and subclasses override the protected hooks. Hooks that are not
/// overridden resolve to getEnglishText, which returns an empty string unless it is overridden, so
/// an adapter that overrides nothing yields an empty label.
/// </summary>
public class BaseLanguageAdapter
{
	/// <summary>
	/// The stored language equals at most one SystemLanguage value, so only one branch can match
	/// and the order of the checks does not change the result. A language with no predicate here,
	/// such as SystemLanguage.Portuguese, reaches the final English return.
	/// </summary>
	public string getText()
	{
		if (LanguageManager.isSpanish())
		{
			return getSpanishText();
		}
		if(LanguageManager.isRussian())
		{
			return getRussianText ();
		}
		if (LanguageManager.isKorean())
		{
			return getKoreanText();
		}
		if (LanguageManager.isChineseSimple())
		{
			return getChineseSimpleText();
		}
		if (LanguageManager.isChineseTrad())
		{
			return getChineseTradText();
		}
		if(LanguageManager.isItalian())
		{
			return getItalianText ();
		}
		if (LanguageManager.isJapanese())
		{
			return getJapaneseText();
		}
		if(LanguageManager.isGerman())
		{
			return getGermanText ();
		}
		if(LanguageManager.isFrench())
		{
			return getFrenchText ();
		}
		if (LanguageManager.isVietNam())
		{
			return getVietNamText();
		}
		if (LanguageManager.isDutch())
		{
			return getDutchText();
		}
		if (LanguageManager.isTurkish())
		{
			return getTurkishText();
		}
		return getEnglishText() ;
	}

	/// <summary>
	/// This empty English text is also the fallback for every other hook below. A subclass that
	/// overrides only some non-English language therefore shows an empty string in English and in
	/// all the remaining languages.
	/// </summary>
	protected virtual string getEnglishText()
	{
		return string.Empty ;
	}
	protected virtual string getSpanishText()
	{
		return getEnglishText() ;
	}
	protected virtual string getRussianText()
	{
		return getEnglishText() ;
	}
	protected virtual  string getItalianText()
	{
		return getEnglishText() ;
	}
	protected virtual string getChineseSimpleText()
	{
		return getEnglishText();
	}
	protected virtual string getChineseTradText()
	{
		return getEnglishText();
	}
	protected virtual string getJapaneseText()
	{
		return getEnglishText();
	}
	protected virtual  string getGermanText()
	{
		return getEnglishText() ;
	}
	protected virtual  string getFrenchText()
	{
		return getEnglishText() ;
	}
	/// <summary>
	/// No adapter in this file overrides Korean, so when isKorean() is true each adapter returns
	/// its English text.
	/// </summary>
	protected virtual string getKoreanText(){
		return getEnglishText();
	}
	protected virtual string getVietNamText()
	{
		return getEnglishText();
	}
	protected virtual string getDutchText()
	{
		return getEnglishText();
	}
	protected virtual string getTurkishText()
	{
		return getEnglishText();
	}
}
/// <summary>
/// The predicates read RuntimeCenterData.language on every call. After init, or any direct write to
/// that field, the next getText call uses the new language.
/// </summary>
public class LanguageManager
{
	/// <summary>
	/// Must run before any adapter is asked for text; until then the predicates compare against
	/// whatever RuntimeCenterData.language already holds.
	/// </summary>
	public static void init()
	{
		SystemLanguage language = PreferenceManager.getLanguage ();
	
		RuntimeCenterData.language = language ;
	}

	public static bool isSpanish()
	{
		return RuntimeCenterData.language == SystemLanguage.Spanish ;
	}
	public static bool isKorean()
	{
		return RuntimeCenterData.language == SystemLanguage.Korean;
	}
	public static bool isRussian()
	{
		return RuntimeCenterData.language == SystemLanguage.Russian ;
	}
	public static bool isItalian()
	{
		return RuntimeCenterData.language == SystemLanguage.Italian ;
	}
	public static bool isChineseSimple()
	{
		return RuntimeCenterData.language == SystemLanguage.ChineseSimplified;
	}
	public static bool isChineseTrad()
	{
		return RuntimeCenterData.language == SystemLanguage.ChineseTraditional;
	}
	public static bool isJapanese()
	{
		return RuntimeCenterData.language == SystemLanguage.Japanese;
	}
	public static bool isGerman()
	{
		return RuntimeCenterData.language == SystemLanguage.German ;
	}
	public static bool isFrench()
	{
		return RuntimeCenterData.language == SystemLanguage.French ;
	}
	public static bool isVietNam()
	{
		return RuntimeCenterData.language == SystemLanguage.Vietnamese;
	}
	public static bool isDutch()
	{
		return RuntimeCenterData.language == SystemLanguage.Dutch ;
	}
	public static bool isTurkish()
	{
		return RuntimeCenterData.language == SystemLanguage.Turkish;
	}
}

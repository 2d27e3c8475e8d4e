/*
 * Supplies one randomly chosen gameplay tip in the requested language. Each language has its own
 * list of strings on this instance, and its override of a BaseLanguageAdapter hook draws a fresh
 * index with UnityEngine.Random.Range(0, Count), whose int form excludes the upper bound, so every
 * index lands inside the list. The lists are independent of one another, so one index need not
 * hold the same tip in every language. Draws are not remembered, so two calls in a row can return
 * the same tip.
 */
using UnityEngine;
using System.Collections.Generic;

public class TipLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// English tips, 13 entries, so getEnglishText draws an index from 0 to 12. Like every list
	/// here, it is built by a field initializer each time a TipLanguage is created, and nothing in
	/// the class changes it afterwards.
	/// </summary>
	private List<string> englishTips = new List<string> { 	"Don't forget to collect your gold and food.",
															"Upgrade your castle to unlock more buildings and troops",
															"Gunner ability: shoot enemy vanguards upon their approaching",
															"Pikemen are not damage dealers. They are damage takers.",
															"Armor reduces physical damages from bullets, arrows, pikes....",
															"Lightning causes magic damages that ignore enemy's armor",
															"Destroy Black Fortresses to unlock new spells, heroes and places.",
															"Marketplace produces gold. Build and upgrade them to get more.",
															"Wheatfield produces food. Build and upgrade them to get more.",
															"Warships train and transport your troop into battles",
															"There are 4 types of troop: Vanguard, Reaper, Supporter and Cavalry",
															"Reapers always shoot first, and deal damages to enemy front lines.",
															"Upgrade Observatory to explore more regions on the World Map"
														};
	/// <summary>
	/// Russian tips, 13 entries. The Cyrillic literals rely on the source file being saved in an
	/// encoding that keeps them intact.
	/// </summary>
	private List<string> russianTips = new List<string> { 	"Не забудьте собирать ваше золото и еду.",
				 											"Улучшите ваш замок, чтобы разблокировать больше зданий и войск",
				 											"Возможность стрелка: стрелять по передовым отрядам врага, когда они приближаются.",
				 											"Копейщики не созданы, чтобы наносить урон. Они созданы его принимать.",
				 											"Доспехи снижают физический ущерб от пуль, стрел, пик…",
				 											"Молния вызывает магические повреждения, которые проникают сквозь доспехи врага",
				 											"Уничтожьте Чёрную Крепость, чтобы разблокировать новые заклинания, героев и локации.",
				 											"Рынок приносит золото. Стройте и Улучшайте его, чтобы получать больше золота.",
				 											"Пшеничные поля производят пищу. Стройте и Улучшайте их, чтобы получать больше пищи.",
				 											"Военные дирижабли обучают войска и транспортируют их к битве",
				 											"Существует 4 типа войск: Авангард, Жнец, Поддержка и Кавалерия.",
				 											"Жнецы всегда сначала стреляют, нанося ущерб передним линиям врага.",
				 											"Улучшите обсерваторию, чтобы исследовать больше регионов на Карте Мира"
			 											  };
	/// <summary>
	/// Spanish tips hold 12 entries, one fewer than the English list, so getSpanishText draws from
	/// 0 to 11 and its entries do not line up index for index with the other lists.
	/// </summary>
	private List<string> spanishTips = new List<string> {	"No olvides recolectar el oro y los alimentos",
															"Mejora tu castillo para desbloquear más construcciones y tropas.",
															"Capacidad de Artillero: disparar a la vanguardia enemiga mientras se acerca.",
															"Los Piqueros no hacen daño, reciben daño.",
															"La armadura reduce los daños físicos de balas, flechas, picas…",
															"Los relámpagos causan daños mágicos que ignoran las armaduras enemigas",
															"Destruye la Fortaleza Negra para desbloquear nuevos hechizos, héroes y lugares.",
															"El Mercado produce oro. Construyelos y mejóralos para conseguir más.",
															"Los trigales producen alimento. Construyelos y mejóralos para conseguir más.",
															"Las Naves de Guerra entrenan y transportan las tropas a la batalla",
															"Hay 4 tipos de tropa: Vanguardia, Exterminadores, Apoyo y Caballería",
															"Mejora el Observatorio para explorar más regiones en el Mapamundi"
														};
	/// <summary>
	/// Italian tips, 13 entries, drawn from 0 to 12 by getItalianText.
	/// </summary>
	private List<string> italianTips = new List<string> {	"Non dimenticare di raccogliere il tuo oro e il tuo cibo.",
															"Migliora il tuo castello per sbloccare più edifici e truppe",
															"Abilità da fuciliere: spara alle avanguardie dei nemici mentre arrivano.",
															"I lancieri non sono qui per arrecare danni. Sono qui per assorbire i danni.",
															"L'armatura riduce i danni fisici causati da proiettili, frecce, lance…",
															"I fulmini causano danni magici che trapassano l'armatura del nemico",
															"Distruggi le Fortezze Nere per sbloccare nuovi incantesimi, eroi e luoghi.",
															"I Mercati producono oro. Costruiscili e migliorali per ottenerne di più.",
															"I Campi di Grano producono cibo. Costruiscili e Migliorali per ottenerne di più.",
															"Le Navi da Guerra allenano e trasportano le tue truppe in battaglia",
															"Ci sono 4 tipi di truppe: Avanguardia, Razziatore, Supporto e Cavalleria",
															"I Razziatori sparano sempre per primi, e arrecano danni alle prime linee nemiche.",
															"Migliora l'Osservatorio per esplorare più regioni sulla Mappa del Mondo"
														};
	/// <summary>
	/// Simplified Chinese tips, 13 entries. Strings are returned exactly as stored, including any
	/// leading spaces.
	/// </summary>
	private List<string> chineseSimTips = new List<string> {	"不要忘记准备金子和食品。",
																"升级城堡以建更多的大楼和部队",
																"枪手技能：在敌军逼近时射杀他们的先锋。",
																"长矛兵杀伤力不强。他们承担风险。",
																"护甲可以抵御子弹、箭和长矛等物理攻击......",
																"闪电术可以越过敌方装甲对其造成魔法损伤",
																"摧毁黑城堡以解锁新魔法、勇士和更多区域。",
																"从市场可以弄到金子。修造和升级以获取更多游戏内容。",
																"麦地可以生产食品。修造和升级以获取更多游戏内容。",
																"战舰练兵并运送他们投入战斗",
																"  一共有4个兵种：前卫、死神、后援和骑兵",
																"死神首先开火并摧毁敌方防线。",
																"升级观测模式以便游览可以世界地图画面中的更多区域。"
															};
	/// <summary>
	/// Traditional Chinese tips, 13 entries, following the simplified list entry for entry in the
	/// same order.
	/// </summary>
	private List<string> chineseTraTips = new List<string> {	"不要忘記準備金子和食品。",
																"升級城堡以建更多的大樓和部隊",
																"槍手技能：在敵軍逼近時射殺他們的先鋒。",
																"長矛兵殺傷力不強。他們承擔風險。",
																"護甲可以抵禦子彈、箭和長矛等物理攻擊......",
																"閃電術可以越過敵方裝甲對其造成魔法損傷",
																"摧毀黑城堡以解鎖新魔法、勇士和更多區域。",
																"從市場可以弄到金子。修造和升級以獲取更多遊戲內容。",
																"麥地可以生產食品。修造和升級以獲取更多遊戲內容。",
																"戰艦練兵並運送他們投入戰鬥",
																" 一共有4個兵種：前衛、死神、後援和騎兵",
																"死神首先開火並摧毀敵方防線。",
																"升級觀測模式以便遊覽可以世界地圖畫面中的更多區域。"
															};

	/// <summary>
	/// Japanese tips, 13 entries, drawn from 0 to 12 by getJapaneseText.
	/// </summary>
	private List<string> japanTips = new List<string> { 	"金や食料を収集することを忘れないでください。",
															"多くの建物や部隊のロックを解除するあなたの城をアップグレードします。",
															"砲手能力: 彼らに接近する敵の先駆者を撮影します。",
															"槍はダメージ ディーラーではありません。受験生の損傷です。",
															"鎧は、弾丸、矢、槍から物理ダメージを軽減.",
															"雷により、敵の鎧を無視する魔法の損害",
															"市場の食材の金。ビルドし、詳細を得るためにそれらをアップグレードします。",
															"新しい呪文、英雄と場所のロックを解除する黒の要塞を破壊します。",
															"小麦畑は、食料を生産します。ビルドし、詳細を得るためにそれらをアップグレードします。",
															"軍艦は列車し、の戦いにあなたの軍隊を輸送",
															"軍隊の 4 種類があります: ヴァンガード、死神、サポーター、騎兵",
															"リーパーズは常に最初に、撃つし、敵の前線への損傷を対処します。",
															"世界地図上のより多くの地域を探検する天文台をアップグレードします。"
														};

	/// <summary>
	/// Korean tips, 13 entries, drawn from 0 to 12 by getKoreanText.
	/// </summary>
	private List<string> koreanTips = new List<string> {	"골드와 식량을 수집하는 것을 잊지 마십시오.",
															"성을 업그레이드하여 더 많은 건물과 부대를 잠금 해제 하십시오",
															"포병 능력: 가까워질 때 적의 전초 부대를 쏩니다",
															"창병은 딜러에게 데미지를 입히지 않습니다. 수집가에게 데미지가 있습니다.",
															"갑옷은 탄환, 화살, 창 등.... 물리적 데미지를 줄입니다",
															"번개는 적의 방어력을 묵살하는 마력 데미지를 일으킵니다",
															"새로운 마력, 히어로 및 장소를 잠금 해제하려면 블랙 요새를 파괴하십시오.",
															"마켓플레이스는 골드를 생산합니다. 더 생산하려면 구축 및 업그레이드를 하십시오.",
															"밀밭은 식량을 생산합니다. 더 생산하려면 구축 및 업그레이드를 하십시오.",
															"전함은 훈련 및 전투에 부대를 수송합니다",
															"4가지 유형의 부대가 있습니다: 전초 부대, 리퍼 부대, 서포터 및 기병대",
															"리퍼 부대는 항상 먼저 쏘고 적의 첫 라인에 데미지를 가합니다.",
															"세계 지도에 더 많은 영역을 탐색하려면 전망대를 업그레이드 하십시오"
														};

	/// <summary>
	/// German tips, 13 entries. The class returns each string as written and adds or trims nothing.
	/// </summary>
	private List<string> germanTips = new List<string> {		"Vergiss nicht, dein Gold und dein Essen zu sammeln.",
															"Verbessere dein Schloss um mehr Gebäude und Truppe...",
															"Schützenfähigkeit: Schieße auf feindliche Vorreite...",
															"Speerkämpfer richten kaum Schaden an. Sie nehmen v...",
															"Rüstung verringert den physischen Schaden von Kuge...",
															"Blitze verursachen magischen Schaden, der die fein...",
															"Zerstöre Schwarze Schlösser um neue Zauber, Helden...",
															"Der Marktplatz produziert Gold. Baue und verbesser...",
															"Weizenfelder produzieren Nahrung. Baue und verbess...",
															"Kampfschiffe trainieren und transportieren deine E...",
															"Es gibt 4 Truppenvarianten: Vorreiter, Mörder, Unt...",
															"Mörder schießen immer als erstes und erzeugen Scha...",
															"Verbessere das Observatorium, um weitere Regionen ..."
														};

	/// <summary>
	/// Vietnamese tips, 13 entries, drawn from 0 to 12 by getVietNamText.
	/// </summary>
	private List<string> VietnamTips = new List<string> {   "Đừng quên thu thập vàng và thực phẩm của bạn.",
															"Nâng cấp lâu đài của bạn để mở khóa nhiều tòa nhà và lính",
															"Khả năng của xạ thủ: bắn kẻ thù của đội tiên phong của họ",
															"Pikemen không phải là những người chịu thiệt hại. Họ là kẻ gây thiệt hại.",
															"Giáp làm giảm thiệt hại từ đạn, mũi tên, giáo ....",
															"Lightning gây sát thương phép mà bỏ qua áo giáp của đối phương",
															"Phá hủy Black Fortresses để mở khóa những phép thuật mới, anh hùng và căn cứ.",
															"Gian hàng sản xuất vàng. Xây dựng và nâng cấp chúng để có được nhiều hơn nữa.",
															"Cánh đồng lúa sản xuất lương thực. Xây dựng và nâng cấp chúng để có được nhiều hơn",
															"Tàu chiến tuyển mộ và vận chuyển quân của bạn vào trận đánh",
															"Có 4 loại quân: bộ binh, pháo binh, cung binh và kỵ binh",
															"Súng binh luôn luôn bắn đầu tiên,và gây thiệt hại cho kẻ thù phía trước",
															"Đài quan sát Nâng cấp để khám phá thêm các vùng trên Bản đồ Thế giới"
														   };

	/// <summary>
	/// Dutch tips, 13 entries, drawn from 0 to 12 by getDutchText.
	/// </summary>
	private List<string> DutchTip = new List<string> {	"Vergeet niet om uw goud en voedsel te verzamelen.",
														"Upgrade je kasteel om meer gebouwen te ontgrendelen en ...",
														"kanonnier ability: schiet vijandige voorhoofden op hun a ...",
														"Piekenier zijn geen schadehandelaren. Ze zijn schade aan ...",
														"Armour vermindert fysieke schade door kogels, pijl ...",
														"Bliksem veroorzaakt magische schade die de vijand negeert ...",
														"Vernietig Zwarte Kastelen om nieuwe spreuken te ontgrendelen, haar ...",
														"Marktkraam produceert goud. Bouw en upgrade ze ...",
														"Tarwevelden produceren voedsel. Bouw en upgrade ze ...",
														"Oorlogsschepen trainen en vervoeren je troepen naar gevechten ...",
														"Er zijn 4 soorten troepen: Vanguard, Reaper, Supp ...",
														"Reapers schieten altijd als eerste en dienen schade toe aan ...",
														"Upgrade Observatorium om meer regio's op de ..."
													   };

	/// <summary>
	/// Turkish tips, 13 entries, drawn from 0 to 12 by getTurkishText.
	/// </summary>
	private List<string> TurkishTip = new List<string> {"Altınını ve erzağını toplamayı unutma",
															"Daha fazla bina ve asker için kaleni geliştir.",
															"Silahşör yeteneği: öncüleri onlar saldırmaya teşebbüs etmeden vurur.",
															"Mızraklılar hasar verici değildir. Hasar alıcılardır.",
															"Zırh mermilerden, oklardan, mızraklardan vs. alınan fiziksel hasarı azaltır...",
															"Yıldırım düşman zırhını yoksayan büyü hasarı verir.",
															"Yeni büyüler, kahramanlar ve yerler açmak için Kara Kaleleri yok et.",
															"Pazar Tezgâhı altın üretir. Daha fazla kazanmak için onları inşa et ve geliştir.",
															"Buğday tarlası erzak üretir. Daha fazla kazanmak için onları inşa et ve geliştir.",
															"Savaş gemileri askerlerini eğitir ve savaşa taşır.",
															"4 tip asker vardır: Öncüler, Biçiciler, Destekçiler ve Süvariler..",
															"Biçiciler her zaman ilk ateş eder ve düşmanın ön sıralarına hasar verirler.",
															"Dünya Haritasında daha fazla yer açmak için Rasathaneyi geliştir."
														   };



	/// <summary>
	/// Random.Range(int, int) never returns its max, so with Count 13 the index is 0 through 12 and
	/// never reaches Count. An empty list would give Range(0, 0), which returns 0, and the indexer
	/// would then throw ArgumentOutOfRangeException, so each list must keep at least one entry.
	/// </summary>
	protected override string getEnglishText()
	{
		// Unity's Random here, not System.Random, since only UnityEngine is imported; it uses the
		// engine's shared random state, so seeding that state elsewhere also fixes the tip
		// sequence.
		return englishTips[Random.Range(0, englishTips.Count)];
	}

	protected override string getRussianText()
	{
		// Same pattern as English: one uniform draw over the 13 Russian entries per call.
		return russianTips[Random.Range(0, russianTips.Count)];
	}

	protected override string getSpanishText()
	{
		// Count is 12 here, so Random.Range(0, 12) gives 0 through 11; reusing an index from a
		// 13-entry list would be out of range at 12.
		return spanishTips[Random.Range(0, spanishTips.Count)];
	}

	protected override string getItalianText()
	{
		// One uniform draw over the 13 Italian entries per call.
		return italianTips[Random.Range(0, italianTips.Count)];
	}

	protected override string getChineseSimpleText()
	{
		// One uniform draw over the 13 simplified Chinese entries per call.
		return chineseSimTips[Random.Range(0, chineseSimTips.Count)];
	}

	protected override string getChineseTradText()
	{
		// Draws its own index, so simplified and traditional Chinese calls made together can pick
		// different tips.
		return chineseTraTips[Random.Range(0, chineseTraTips.Count)];
	}

	protected override string getJapaneseText()
	{
		// One uniform draw over the 13 Japanese entries per call.
		return japanTips[Random.Range(0, japanTips.Count)];
	}

	protected override string getKoreanText()
	{
		// One uniform draw over the 13 Korean entries per call.
		return koreanTips[Random.Range(0, koreanTips.Count)];
	}

	protected override string getGermanText()
	{
		// One uniform draw over the 13 German entries per call.
		return germanTips[Random.Range(0, germanTips.Count)];
	}
	protected override string getVietNamText()
	{
		// One uniform draw over the 13 Vietnamese entries per call.
		return VietnamTips[Random.Range(0, VietnamTips.Count)];
	}
	protected override string getDutchText()
	{
		// One uniform draw over the 13 Dutch entries per call.
		return DutchTip[Random.Range(0, DutchTip.Count)];
	}
	protected override string getTurkishText()
	{
		// One uniform draw over the 13 Turkish entries per call.
		return TurkishTip[Random.Range(0, TurkishTip.Count)];
	}
}

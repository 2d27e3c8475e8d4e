/*
 * Supplies the localized text for tower information dialogs, along with the per-tower adapters
 * that assemble that text into dialog slots. Each BaseLanguageAdapter subclass overrides one
 * method per language, and each of those methods returns fixed or formatted text; callers get the
 * string through getText. The fire, blizzard and thunder dialog adapters take a building, either
 * directly or by id through HomeSceneController, and hand it to getTower. They then fill each slot
 * on demand by creating a new text adapter. Titles come in two forms: one reads the level from a
 * BuildingV2 on every request, and the other formats an int that is fixed when the object is
 * built.
 */
using System;

public class PureDamageATKInfo : BaseLanguageAdapter {
    protected override string getSpanishText() {
        return "Ataque de daño puro";
    }

    protected override string getRussianText() {
        return "Чисто ущерб атака";
    }

    protected override string getEnglishText() {
        return "Pure Damage Attack";
    }

    protected override string getItalianText() {
        return "Attacco puro danno";
    }

    protected override string getChineseSimpleText() {
        return "纯损伤攻击";
    }

    protected override string getChineseTradText() {
        return "純損傷攻擊";
    }

    protected override string getJapaneseText() {
        return "純粋なダメージ攻撃";
    }

    protected override string getGermanText() {
        return "Reine Schaden Angriff";
    }
    protected override string getFrenchText() {
        return "Dommage pur attaque";
    }

    protected override string getVietNamText() {
        return "Sát thương trực tiếp";
    }

    protected override string getDutchText() {
        return "Pure schade aanval";
    }

    protected override string getTurkishText() {
        return "Saf Hasar Saldırısı";
    }
}

public class StrikePerRoundInfo : BaseLanguageAdapter {
    protected override string getSpanishText() {
        return "Ataque por ronda";
    }

    protected override string getRussianText() {
        return "Ударов за один раунд";
    }

    protected override string getEnglishText() {
        return "Strike Per Round";
    }

    protected override string getItalianText() {
        return "Colpi per Turno";
    }

    protected override string getChineseSimpleText() {
        return "每轮打击";
    }

    protected override string getChineseTradText() {
        return "每輪打擊";
    }

    protected override string getJapaneseText() {
        return "ラウンドあたりのストライク";
    }

    protected override string getGermanText() {
        return "Schlag pro Runde";
    }
    protected override string getFrenchText() {
        return "Frappe par tour";
    }

    protected override string getVietNamText() {
        return "Lượt đánh mỗi hiệp";
    }

    protected override string getDutchText() {
        return "Inslagen per ronde";
    }

    protected override string getTurkishText() {
        return "Tur Başına Vuruş";
    }
}

/// <summary>
/// Builds the cannon tower title around the level of a stored building. The level is read inside
/// each override rather than copied at construction, so a later change to b.level appears the next
/// time text is requested from the same instance.
/// </summary>
public class TitleCannonTowerInfo : BaseLanguageAdapter {
    /// <summary>
    /// Held by reference and dereferenced in every override. A null building passed to the
    /// constructor is accepted here, and the NullReferenceException only happens when text is
    /// requested.
    /// </summary>
    private BuildingV2 b;

    public TitleCannonTowerInfo(BuildingV2 b) {
        this.b = b;
    }

    protected override string getSpanishText() {
        // With a level of 3 this yields "Torre de cañón nivel 3". String.Format replaces the {0}
        // slot with the level value.
        return String.Format("Torre de cañón nivel {0}", b.level);
    }

    protected override string getRussianText() {
        return String.Format("Артиллерийская башня Уровень {0}", b.level);
    }

    protected override string getEnglishText() {
        return String.Format("Cannon Tower Level {0}", b.level);
    }

    protected override string getItalianText() {
        return String.Format("Torre Cannone Livello {0}", b.level);
    }

    protected override string getChineseSimpleText() {
        // Where {0} sits in each pattern sets the word order for that language, so translators can
        // move it without touching code. For example, level 3 gives "3级炮塔", with the number before
        // the tower name.
        return String.Format("{0}级炮塔", b.level);
    }

    protected override string getChineseTradText() {
        return String.Format("{0}級砲塔", b.level);
    }

    protected override string getJapaneseText() {
        return String.Format("大砲タワーレベル{0}", b.level);
    }

    protected override string getGermanText() {
        return String.Format("Kanonenturm Level {0}", b.level);
    }
    protected override string getFrenchText() {
        return String.Format("Tour Cannon Niveau {0}", b.level);
    }

    protected override string getVietNamText() {
        return String.Format("Trụ Cannon Level {0}", b.level);
    }

    protected override string getDutchText() {
        return String.Format("Kanonstoren Niveau {0}", b.level);
    }

    protected override string getTurkishText() {
        // The Turkish pattern also puts the level first, so level 5 becomes "Seviye 5 Top Kulesi "
        // exactly as the pattern is written.
        return String.Format("Seviye {0} Top Kulesi ", b.level);
    }
}

public class TotalIceShardsInfo : BaseLanguageAdapter {
    protected override string getSpanishText() {
        return "Total de fragmentos de hielo";
    }

    protected override string getRussianText() {
        return "Всего ледяных осколков";
    }

    protected override string getEnglishText() {
        return "Total Ice Shards";
    }

    protected override string getItalianText() {
        return "Frammento di Ghiaccio";
    }

    protected override string getChineseSimpleText() {
        return "总冰块";
    }

    protected override string getChineseTradText() {
        return "總冰塊";
    }

    protected override string getJapaneseText() {
        return "氷の合計破片数";
    }

    protected override string getGermanText() {
        return "Gesamte Eisblitze";
    }
    protected override string getFrenchText() {
        return "Total des Éclats de Glace";
    }

    protected override string getVietNamText() {
        return "Tổng mảnh băng ";
    }

    protected override string getDutchText() {
        return "Totale ijs scherven";
    }

    protected override string getTurkishText() {
        return "Toplam Buz Kırıkları";
    }
}

public class FireTowerInfoDialogAdapter : TowerInfoDialogAdapter {
    /// <summary>
    /// Looks the id up with HomeSceneController.instance.getById and chains to the BuildingV2
    /// constructor, so both entry points end in the same getTower call. Whatever getById returns
    /// for the id is passed on without any check here.
    /// </summary>
    public FireTowerInfoDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public FireTowerInfoDialogAdapter(BuildingV2 b) {
        // Runs after the base constructor has finished. The overrides below read the inherited
        // fields b and t, not this constructor argument.
        getTower(b);
    }

    public override string getInfoLine1Center() {
        // Returns a fixed markup token rather than localized text, so this slot is the same in
        // every language.
        return "&pureAtk;";
    }

    public override string getNote() {
        // A new note adapter is created on each call. It has no state, so the result depends only
        // on the language that getText selects when it is called.
        return new NoteFireTowerInfo().getText();
    }

    public override string getTitle() {
        // Passes the inherited building along so the title shows its current level.
        // TitleFireTowerInfo formats it.
        return new TitleFireTowerInfo(b).getText();
    }

    public override string getInfoLine1Left() {
        return new PureDamageATKInfo().getText();
    }
}

/// <summary>
/// Constant descriptive text returned by FireTowerInfoDialogAdapter.getNote. To edit the
/// description, each language override has to be changed separately, because nothing is shared
/// between them.
/// </summary>
public class NoteFireTowerInfo : BaseLanguageAdapter {
    protected override string getSpanishText() {
        return "Una ola de devastación del fuego quemará las tropas en una fila aleatoria e infligir daño directo sobre la salud al principio de cada ronda.";
    }

    protected override string getRussianText() {
        return "Волна разрушений огонь будет гореть войска в ряду случайных и наносят прямой ущерб здоровью в начале каждого раунда.";
    }

    protected override string getEnglishText() {
        return "A devastation wave of fire will burn troops in a random row and inflict direct damage on health at the beginning of each round.";
    }

    protected override string getItalianText() {
        return "Un'onda di devastazione del fuoco brucerà le truppe in una riga casuale e infliggere danni diretti sulla salute all'inizio di ogni turno.";
    }

    protected override string getChineseSimpleText() {
        return "一波毁灭性的大火将会在每回合开始时对军队进行随机的燃烧, 并对健康造成直接损害。";
    }

    protected override string getChineseTradText() {
        return "一波毀滅性的大火將會在每回合開始時對軍隊進行隨機的燃燒, 並對健康造成直接損害。";
    }

    protected override string getJapaneseText() {
        return "火の荒廃の波はランダムな行の軍を燃やすし、各ラウンドの初めに健康に直接ダメージを与えます。";
    }

    protected override string getGermanText() {
        return "Eine Welle der Verwüstung von Feuer brennt Truppen in zufälliger Folge und Gesundheit zu Beginn jeder Runde direkten Schaden zufügen.";
    }
    protected override string getFrenchText() {
        return "Une vague de dégâts de feu brûlera les troupes d’affilée au hasard et infliger des dégâts directs sur la santé au début de chaque tour.";
    }

    protected override string getVietNamText() {
        return "Tạo một luồng lửa đốt cháy ngẫu nhiên một hàng của đối thủ và gây sát thương trực tiếp vào máu ở mỗi hiệp";
    }

    protected override string getDutchText() {
        return "Een verwoestende golf van vuur zal troepen in een willekeurige rij verbranden en aan het begin van elke ronde directe schade aan de gezondheid toebrengen.";
    }

    protected override string getTurkishText() {
        return "Bir yangın dalgası, her turun başında rastgele bir sıradaki birlikleri yakar ve sağlıkta doğrudan hasara neden olur.";
    }
}

/// <summary>
/// Fire tower title built the same way as TitleCannonTowerInfo. The level is read from the stored
/// building each time text is requested, so the title follows the building's current level.
/// </summary>
public class TitleFireTowerInfo : BaseLanguageAdapter {
    private BuildingV2 b;

    public TitleFireTowerInfo(BuildingV2 b) {
        this.b = b;
    }

    protected override string getSpanishText() {
        return String.Format("Devastación torre nivel {0}", b.level);
    }

    protected override string getRussianText() {
        return String.Format("Опустошение башня уровень {0}", b.level);
    }

    protected override string getEnglishText() {
        return String.Format("Devastation Tower Level {0}", b.level);
    }

    protected override string getItalianText() {
        return String.Format("Livello di devastazione Torre {0}", b.level);
    }

    protected override string getChineseSimpleText() {
        // Level 4 gives "毁灭塔4级", with the number after the tower name. The Chinese cannon and ice
        // titles put it first.
        return String.Format("毁灭塔{0}级", b.level);
    }

    protected override string getChineseTradText() {
        return String.Format("毀滅塔{0}級", b.level);
    }

    protected override string getJapaneseText() {
        // Level 4 gives "荒廃タワー レベル 4", with spaces around the level word as the pattern is
        // written.
        return String.Format("荒廃タワー レベル {0}", b.level);
    }

    protected override string getGermanText() {
        return String.Format("Verwüstung Turm Level {0}", b.level);
    }
    protected override string getFrenchText() {
        return String.Format("Dévastation Tower niveau {0}", b.level);
    }

    protected override string getVietNamText() {
        return String.Format("Trụ hủy diệt Level {0}", b.level);
    }

    protected override string getDutchText() {
        return String.Format("Verwoestingstoren Niveau {0}", b.level);
    }

    protected override string getTurkishText() {
        return String.Format("Seviye {0} Yıkım Kulesi ", b.level);
    }
}

public class BlizzardTowerInfoDialogAdapter : TowerInfoDialogAdapter {
    /// <summary>
    /// Delegates to the BuildingV2 constructor after resolving the id, so there is only one place
    /// where getTower is called.
    /// </summary>
    public BlizzardTowerInfoDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public BlizzardTowerInfoDialogAdapter(BuildingV2 b) {
        getTower(b);
    }

    public override string getInfoLine1Center() {
        // Both center slots return this same fixed token. Changing one without the other would
        // make the two lines look different.
        return "&s;";
    }

    public override string getInfoLine2Center() {
        return "&s;";
    }

    public override string getInfoLine2Right() {
        // Builds the text shown next to the TotalIceShardsInfo label by calling getNoBullet with
        // false and converting the result with ToString. It is worked out again on every call and
        // not cached.
        return t.getNoBullet(false).ToString();
    }

    public override string getNote() {
        return new NoteIceTowerInfo().getText();
    }

    public override string getTitle() {
        // Hands the inherited building to TitleIceTowerInfo, which reads its level when getText
        // runs.
        return new TitleIceTowerInfo(b).getText();
    }

    public override string getInfoLine1Left() {
        return new MagicRangeATKInfo().getText();
    }

    public override string getInfoLine2Left() {
        return new TotalIceShardsInfo().getText();
    }
}

/// <summary>
/// Constant note text for the ice tower dialog. Every language says it takes three rounds to
/// charge, so changing that number means editing each override by hand.
/// </summary>
public class NoteIceTowerInfo : BaseLanguageAdapter {
    protected override string getSpanishText() {
        return "Llama a una devastadora tormenta de hielo que golpea todo a su paso. Necesita tres rondas para cargar";
    }

    protected override string getRussianText() {
        return "Вызывает опустошительный ледяной шторм, повреждающий всё на своём пути. Для перезарядки необходимо три раунда";
    }

    protected override string getEnglishText() {
        return "Calls a devastating icestorm that hits everything on it's way. Needs three rounds to charge";
    }

    protected override string getItalianText() {
        return "Richiama una devastante tempesta di ghiaccio che colpisce qualsiasi cosa si trovi davanti. Necessita di tre turni per caricarsi";
    }

    protected override string getChineseSimpleText() {
        return "毁灭性的冰雪风暴击中的道路上的一切。需要三轮充值";
    }

    protected override string getChineseTradText() {
        return "毀滅性的冰雪風暴擊中的道路上的一切。 需要三輪充值";
    }

    protected override string getJapaneseText() {
        return "行く手にある全てを攻撃する強烈な吹雪を呼び寄せる。チャージは3ラウンドが必要。";
    }

    protected override string getGermanText() {
        return "Ruft einen verheerenden Eissturm herab, der alles auf seinem Weg trifft. Benötigt drei Runden, um aufzuladen ";
    }
    protected override string getFrenchText() {
        return "Invoque une tempête de glace dévastatrice qui frappe tout sur son passage. Elle a besoin de trois tours pour charger";
    }

    protected override string getVietNamText() {
        return "Gọi 1 cơn mưa mảnh băng tàn phá tất cả.Cần 3 hiệp để bắn tiếp";
    }

    protected override string getDutchText() {
        return "Roept een verwoestende ijsstorm op die alles op zijn weg raakt. Heeft drie rondes nodig om op te laden";
    }

    protected override string getTurkishText() {
        return "Yoluna çıkan her şeye zarar veren yıkıcı bir buz fırtınası yaratır. Yüklenmesi için 3 tur gerekir.";
    }
}

/// <summary>
/// Ice tower title built from the stored building's level. The level is read on every call, in the
/// same way as the other building-based titles.
/// </summary>
public class TitleIceTowerInfo : BaseLanguageAdapter {
    private BuildingV2 b;

    public TitleIceTowerInfo(BuildingV2 b) {
        this.b = b;
    }

    protected override string getSpanishText() {
        return String.Format("Torre de hielo nivel {0}", b.level);
    }

    protected override string getRussianText() {
        return String.Format("Ледяная башня Уровень {0}", b.level);
    }

    protected override string getEnglishText() {
        // Level 2 gives " Ice Tower Level 2", reproducing the pattern character for character,
        // including its leading space.
        return String.Format(" Ice Tower Level {0}", b.level);
    }

    protected override string getItalianText() {
        return String.Format("Torre di Ghiaccio Livello {0}", b.level);
    }

    protected override string getChineseSimpleText() {
        // Level 2 gives "2级冰塔", with the number before the name, as in the cannon title.
        return String.Format("{0}级冰塔", b.level);
    }

    protected override string getChineseTradText() {
        return String.Format("{0}級冰塔", b.level);
    }

    protected override string getJapaneseText() {
        return String.Format("氷タワーレベル{0}", b.level);
    }

    protected override string getGermanText() {
        return String.Format("Eisturm Level {0}", b.level);
    }
    protected override string getFrenchText() {
        return String.Format("Tour de Glace Niveau {0}", b.level);
    }

    protected override string getVietNamText() {
        return String.Format("Trụ băng Level {0}", b.level);
    }

    protected override string getDutchText() {
        return String.Format("IJstoren niveau {0}", b.level);
    }

    protected override string getTurkishText() {
        return String.Format("Seviye {0} Buz Kulesi", b.level);
    }
}

/// <summary>
/// Overrides English only. What the other languages return for this name is decided by
/// BaseLanguageAdapter's own versions of those methods.
/// </summary>
public class NameCannonLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Cannon Tower";
    }
}

/// <summary>
/// English-only name, built the same way as NameCannonLanguage.
/// </summary>
public class NameFireTowerLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Devastation Tower";
    }
}

/// <summary>
/// English-only name, built the same way as NameCannonLanguage.
/// </summary>
public class NameIceLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Ice Tower";
    }
}

/// <summary>
/// English-only name. Other languages fall to the base class methods.
/// </summary>
public class NameThunderLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Thunder Tower";
    }
}

/// <summary>
/// Constant note text returned by ThunderTowerInfoDialogAdapter.getNote. It has no level or
/// building input, so every tower level shows the same note.
/// </summary>
public class NoteThunderTowerInfo : BaseLanguageAdapter {
    protected override string getSpanishText() {
        return "Convoca centellas para derribar a un único enemigo al inicio de cada ronda";
    }

    protected override string getRussianText() {
        return "Вызывает молнии, которые поражают одного врага в начале каждого раунда.";
    }

    protected override string getEnglishText() {
        return "Summons thunderbolts to strike down a single enemy at the beginning of each round.";
    }

    protected override string getItalianText() {
        return "Lancia lampi per distruggere un singolo nemico all'inizio di ciascun turno.";
    }

    protected override string getChineseSimpleText() {
        return "召唤雷电在每个回合开始击倒一个敌人。";
    }

    protected override string getChineseTradText() {
        return "召喚雷電在每個回合開始擊倒一個敵人。";
    }

    protected override string getJapaneseText() {
        return "各ラウンドの最初に1体の敵を倒す稲妻を召喚する。";
    }

    protected override string getGermanText() {
        return "Beschwört Blitzeinschläge zu Beginn jeder Runde, um einen einzelnen Gegner niederzuschlagen.";
    }
    protected override string getFrenchText() {
        return "Invoque la foudre pour abattre un seul ennemi au début de chaque manche.";
    }

    protected override string getVietNamText() {
        return "Triệu hôi sấm sét tấn công đối thủ vào mỗi đầu vòng";
    }

    protected override string getDutchText() {
        return "Roept bliksemschichten op om een enkele vijand aan het begin van elke ronde neer te halen.";
    }

    protected override string getTurkishText() {
        return "Her turun başında tekli hedefleri çarpan yıldırım okları çağırır.";
    }
}

public class ThunderTowerInfoDialogAdapter : TowerInfoDialogAdapter {
    /// <summary>
    /// Resolves the building by id and then chains to the BuildingV2 constructor below.
    /// </summary>
    public ThunderTowerInfoDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public ThunderTowerInfoDialogAdapter(BuildingV2 b) {
        getTower(b);
    }

    public override string getInfoLine1Center() {
        // This token, and the identical one in the next method, matches the center tokens used by
        // the blizzard adapter.
        return "&s;";
    }

    public override string getInfoLine2Center() {
        return "&s;";
    }

    public override string getInfoLine2Right() {
        // Worked out fresh each time the dialog asks for it, so it always reflects the inherited t
        // at that moment.
        return t.getNoBullet(false).ToString();
    }

    public override string getNote() {
        return new NoteThunderTowerInfo().getText();
    }

    public override string getTitle() {
        // The title is built from the inherited building through TitleThunderTowerInfo.
        return new TitleThunderTowerInfo(b).getText();
    }

    public override string getInfoLine1Left() {
        return new MagicRangeATKInfo().getText();
    }

    public override string getInfoLine2Left() {
        return new StrikePerRoundInfo().getText();
    }
}

/// <summary>
/// Thunder tower title built from the stored building's level, read on every call.
/// </summary>
public class TitleThunderTowerInfo : BaseLanguageAdapter {
    private BuildingV2 b;

    public TitleThunderTowerInfo(BuildingV2 b) {
        this.b = b;
    }

    protected override string getSpanishText() {
        return String.Format("Torre de trueno nivel {0}", b.level);
    }

    protected override string getRussianText() {
        return String.Format("Громовая башня Уровень {0}", b.level);
    }

    protected override string getEnglishText() {
        // Level 6 gives " Thunder Tower Level 6", following the pattern exactly as written.
        return String.Format(" Thunder Tower Level {0}", b.level);
    }

    protected override string getItalianText() {
        return String.Format("Torre di Lampi Livello {0}", b.level);
    }

    protected override string getChineseSimpleText() {
        // Level 6 gives "6级雷霆塔", with the number first.
        return String.Format("{0}级雷霆塔", b.level);
    }

    protected override string getChineseTradText() {
        return String.Format("{0}級雷霆塔", b.level);
    }

    protected override string getJapaneseText() {
        return String.Format("雷タワー レベル{0}", b.level);
    }

    protected override string getGermanText() {
        return String.Format("Donnerturm Level {0}", b.level);
    }
    protected override string getFrenchText() {
        return String.Format("Tour de Foudre Niveau {0}", b.level);
    }

    protected override string getVietNamText() {
        return String.Format(" Trụ Sét Level {0}", b.level);
    }

    protected override string getDutchText() {
        return String.Format("Bliksem toren Niveau {0}", b.level);
    }

    protected override string getTurkishText() {
        return String.Format("Seviye {0} Yıldırım Kulesi", b.level);
    }
}

/// <summary>
/// Produces the same cannon titles as TitleCannonTowerInfo but takes the level as an int. It can
/// therefore title a level for which no BuildingV2 exists. The number is fixed when the object is
/// built.
/// </summary>
public class TitleCannonTowerDataInfo : BaseLanguageAdapter {
    /// <summary>
    /// An int copied in at construction, so later changes to the caller's variable do not change
    /// this title. This value fills the {0} slot in every pattern.
    /// </summary>
    private int b;

    public TitleCannonTowerDataInfo(int b) {
        this.b = b;
    }

    protected override string getSpanishText() {
        return String.Format("Torre de cañón nivel {0}", b);
    }

    protected override string getRussianText() {
        return String.Format("Артиллерийская башня Уровень {0}", b);
    }

    protected override string getEnglishText() {
        // b = 7 gives "Cannon Tower Level 7", the same as TitleCannonTowerInfo for a building at
        // level 7.
        return String.Format("Cannon Tower Level {0}", b);
    }

    protected override string getItalianText() {
        return String.Format("Torre Cannone Livello {0}", b);
    }

    protected override string getChineseSimpleText() {
        return String.Format("{0}级炮塔", b);
    }

    protected override string getChineseTradText() {
        return String.Format("{0}級砲塔", b);
    }

    protected override string getJapaneseText() {
        return String.Format("大砲タワーレベル{0}", b);
    }

    protected override string getGermanText() {
        return String.Format("Kanonenturm Level {0}", b);
    }
    protected override string getFrenchText() {
        return String.Format("Tour Cannon Niveau {0}", b);
    }

    protected override string getVietNamText() {
        return String.Format("Trụ Cannon Level {0}", b);
    }

    protected override string getDutchText() {
        return String.Format("Kanonstoren Niveau {0}", b);
    }

    protected override string getTurkishText() {
        // b = 7 gives "Seviye 7 Top Kulesi ", following the building-based Turkish pattern
        // character for character.
        return String.Format("Seviye {0} Top Kulesi ", b);
    }
}

/// <summary>
/// Fire tower title built from a fixed int level. Its patterns match TitleFireTowerInfo, so for the
/// same level both produce the same text.
/// </summary>
public class TitleFireTowerDataInfo : BaseLanguageAdapter {
    private int b;

    public TitleFireTowerDataInfo(int b) {
        this.b = b;
    }

    protected override string getSpanishText() {
        return String.Format("Devastación torre nivel {0}", b);
    }

    protected override string getRussianText() {
        return String.Format("Опустошение башня уровень {0}", b);
    }

    protected override string getEnglishText() {
        return String.Format("Devastation Tower Level {0}", b);
    }

    protected override string getItalianText() {
        return String.Format("Livello di devastazione Torre {0}", b);
    }

    /// <summary>
    /// b = 4 gives "毁灭塔4级", with the level after the name, as in the building-based version.
    /// </summary>
    protected override string getChineseSimpleText() {
        return String.Format("毁灭塔{0}级", b);
    }

    protected override string getChineseTradText() {
        return String.Format("毀滅塔{0}級", b);
    }

    protected override string getJapaneseText() {
        return String.Format("荒廃タワー レベル {0}", b);
    }

    protected override string getGermanText() {
        return String.Format("Verwüstung Turm Level {0}", b);
    }
    protected override string getFrenchText() {
        return String.Format("Dévastation Tower niveau {0}", b);
    }

    protected override string getVietNamText() {
        return String.Format("Trụ hủy diệt Level {0}", b);
    }

    protected override string getDutchText() {
        return String.Format("Verwoestingstoren Niveau {0}", b);
    }

    protected override string getTurkishText() {
        return String.Format("Seviye {0} Yıkım Kulesi ", b);
    }
}

/// <summary>
/// Ice tower title built from a fixed int level. Because an int cannot be null, this version cannot
/// fail on a missing building the way the building-based title can.
/// </summary>
public class TitleIceTowerDataInfo : BaseLanguageAdapter {
    private int b;

    public TitleIceTowerDataInfo(int b) {
        this.b = b;
    }

    protected override string getSpanishText() {
        return String.Format("Torre de hielo nivel {0}", b);
    }

    protected override string getRussianText() {
        return String.Format("Ледяная башня Уровень {0}", b);
    }

    protected override string getEnglishText() {
        // b = 2 gives " Ice Tower Level 2".
        return String.Format(" Ice Tower Level {0}", b);
    }

    protected override string getItalianText() {
        return String.Format("Torre di Ghiaccio Livello {0}", b);
    }

    protected override string getChineseSimpleText() {
        // b = 2 gives "2级冰塔", with the number first.
        return String.Format("{0}级冰塔", b);
    }

    protected override string getChineseTradText() {
        return String.Format("{0}級冰塔", b);
    }

    protected override string getJapaneseText() {
        return String.Format("氷タワーレベル{0}", b);
    }

    protected override string getGermanText() {
        return String.Format(" Eisturm Level {0}", b);
    }
    protected override string getFrenchText() {
        return String.Format("Tour de Glace Niveau {0}", b);
    }

    protected override string getVietNamText() {
        return String.Format(" Trụ băng Level {0}", b);
    }

    protected override string getDutchText() {
        return String.Format("IJstoren niveau {0}", b);
    }

    protected override string getTurkishText() {
        return String.Format("Seviye {0} Buz Kulesi", b);
    }
}

/// <summary>
/// Thunder tower title built from a fixed int level. It follows the same steps as the other
/// int-based titles: store the int, then format it into each language's pattern.
/// </summary>
public class TitleThunderTowerDataInfo : BaseLanguageAdapter {
    private int b;

    public TitleThunderTowerDataInfo(int b) {
        this.b = b;
    }

    protected override string getSpanishText() {
        return String.Format("Torre de trueno nivel {0}", b);
    }

    protected override string getRussianText() {
        return String.Format("Громовая башня Уровень {0}", b);
    }

    protected override string getEnglishText() {
        // b = 6 gives " Thunder Tower Level 6", the same as TitleThunderTowerInfo at level 6.
        return String.Format(" Thunder Tower Level {0}", b);
    }

    protected override string getItalianText() {
        return String.Format("Torre di Lampi Livello {0}", b);
    }

    protected override string getChineseSimpleText() {
        // b = 6 gives "6级雷霆塔".
        return String.Format("{0}级雷霆塔", b);
    }

    protected override string getChineseTradText() {
        return String.Format("{0}級雷霆塔", b);
    }

    protected override string getJapaneseText() {
        return String.Format("雷タワーレベル{0}", b);
    }

    protected override string getGermanText() {
        return String.Format("Donnerturm Level {0}", b);
    }
    protected override string getFrenchText() {
        return String.Format("Tour de Foudre niveau {0}", b);
    }

    protected override string getVietNamText() {
        return String.Format("Trụ sét Level {0}", b);
    }

    protected override string getDutchText() {
        return String.Format("Bliksem toren niveau {0}", b);
    }

    protected override string getTurkishText() {
        // b = 6 gives "Seviye 6 Yıldırım Kulesi", with the level first, as in every Turkish title
        // here.
        return String.Format("Seviye {0} Yıldırım Kulesi", b);
    }
}

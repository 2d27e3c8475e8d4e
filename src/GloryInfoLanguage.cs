/*
 * Gives the long glory-point explanation for twelve languages. Line breaks differ by language:
 * English and Vietnamese split into two lines with a plain newline, Dutch and Turkish use a
 * newline followed by two tabs, and the rest are single paragraphs.
 */
using UnityEngine;

public class GloryInfoLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
	{
        // The newline starts a second line in a UI Text, so the gameplay hint always begins on its
        // own line.
        return "Glory Point represents the success of your battle strategies.\nDestroy enemy bases to gain more Glory Points, but you can also lose them!";
	}

	protected override string getRussianText ()
	{
        // The Russian to French texts contain no break, so their layout depends only on the Text
        // component's word wrapping. They also speak of exploring territory rather than of losing
        // points.
        return "Очки славы показывают успех вашей военной стратегии. Уничтожайте вражеские базы и исследуйте новые территории для получения очков славы!";
	}

	protected override string getSpanishText ()
	{
        return "Los Puntos de Gloria representan el éxito de tus estrategias de batalla. ¡Destruye las bases enemigas y explora nuevos territorios para obtener más Puntos de Gloria!";
	}

	protected override string getItalianText ()
	{
        return "I Punti Gloria rapprensentano il successo delle tue strategie di battaglia. Distruggi le basi nemiche ed esplora nuovi territori per guadagnare più Punti Gloria!";
	}

	protected override string getChineseSimpleText ()
	{
        return "荣耀点代表您战斗策略的成功。 摧毁敌方基地，探索新的领土， 获得更多荣耀点！";
	}

	protected override string getChineseTradText ()
	{
        return "榮耀點代表您戰鬥策略的成功。 摧毀敵方基地，探索新的領土， 獲得更多榮耀點！";
	}

	protected override string getJapaneseText ()
	{
        return "戦闘における戦略の優秀さを示す のがグローリーポイントです。 敵の基地を破壊、新たな地を探検し、 グローリーポイントを稼ぎましょう！";
	}

	protected override string getGermanText ()
	{
        // The German text ends with two spaces, which count as characters if this string is
        // measured or joined.
        return "Die Ruhmespunkte repräsentieren den Erfolg Deiner Kampfstrategien. Zerstöre feindliche Basen und erforsche neues Territorium, um zusätzliche Ruhmespunkte zu erhalten!  ";
	}

	protected override string getFrenchText ()
	{
        return "Les Points de Gloire représentent le succès de vos stratégies de combat. Détruisez les bases ennemies et explorez de nouveaux territoires pour gagner plus de Points de Gloire !";
	}

    protected override string getVietNamText ()
    {
        // Vietnamese keeps the term "Glory Point(s)" in English inside the sentence, matching
        // GloryPointLanguage's Vietnamese value.
        return "Glory Point đại diện cho sự chiến thắng và mưu lược của bạn.\nTiêu diệt các căn cứ của đối phương để đạt được Glory Points, nhưng bạn cũng có thể mất chúng!";
    }

    protected override string getDutchText ()
    {
        // The newline followed by two tab characters puts the second sentence on a new line that
        // starts with tab whitespace.
        return "Glorie-punten vertegenwoordigen het succes van je gevechtsstrategieën. \n\t\tVernietig vijandige bases en verken nieuw gebied om meer glorie te krijgen!";
    }

    protected override string getTurkishText ()
    {
        return "Zafer Puanları savaş stratejlerindeki başarını temsil eder. \n\t\tDaha fazla Zafer Puanı kazanmak için düşman merkezlerini yok edip yeni yerler keşfet!";
    }
}

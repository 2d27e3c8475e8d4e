/// <summary>
/// Holds the blizzard weather description, whose English text announces a 25% cut to the melee
/// attack of all troops. It overrides twelve protected per-language methods from
/// BaseLanguageAdapter, and each returns one fixed string. The two Chinese variants put a newline
/// between the flavour sentence and the effect line; the other languages keep both on one line. Any
/// change to the effect's numbers has to be made in every override, since no value is shared
/// between them.
/// </summary>
public class DescBlizzardWeatherLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Too cool to swing an axe properly. Effect : -25% attack of melee damage of all troops";
    }
    protected override string getSpanishText()
    {
        return "Demasiado frio para batir un hacha adecuadamente. Efecto: -25% de daño de ataque para todas las tropas";
    }
    protected override string getRussianText()
    {
        return "Так холодно, что секира из рук выпадает. Эффект: -25% рукопашной силы всем войскам";
    }
    protected override string getItalianText()
    {
        return "Troppo freddo per tirare una freccia nel modo giusto. Effetto: -25% di danno alle milizie per tutte le truppe";
    }
    protected override string getChineseSimpleText()
    {
        return "太冷去正确摆动斧头。\n效果：-25％攻击所有部队的近战伤害";
    }
    protected override string getChineseTradText()
    {
        return "太冷去正確擺動斧頭。\n效果：-25％攻擊所有部隊的近戰傷害";
    }
    protected override string getJapaneseText()
    {
        return "寒すぎてまともに斧が振り下ろせない. 効果：全部隊の接近戦での攻撃力が25%下がる";
    }
    protected override string getGermanText()
    {
        return "Viel zu kalt, um eine Axt anständig zu schwingen.Effekt: -25% Nahkampfschaden aller Truppen";
    }
    protected override string getFrenchText()
    {
        return "Trop froid pour bien balancer une hache. Effet: -25% d'attaque des dégâts de mêlée de toutes les troupes";
    }
    protected override string getVietNamText()
    {
        return "Thời tiết lạnh quá vung rìu không nổi. Tác Dụng: -25% tấn công cận chiến của toàn quân";
    }
    protected override string getDutchText()
    {
        return "Te koud om met een bijl te zwaaien.Effect: -25% lichamelijke aanval schade voor alle troepen";
    }
    protected override string getTurkishText()
    {
        return "Adam akıllı balta sallamak için çok soğuk.Etkisi: Bütün birliklerin yakın saldırı hasarı %25 azalır";
    }
}

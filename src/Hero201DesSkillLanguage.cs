/// <summary>
/// Builds the localized description of a rocket skill, inserting the number of rockets added per
/// fury. Each getter calls setData to read that integer from BattleConstant into noTarget. It then
/// joins the number into its sentence by string concatenation rather than string.Format. Because
/// the field is reloaded on every call, the text matches the current constant.
/// </summary>
public class Hero201DesSkillLanguage:BaseLanguageAdapter
{
    /// <summary>
    /// Rockets granted per fury, read as an int so it prints without decimals. For a value of 3,
    /// the English text ends with "Each fury add 3 rockets".
    /// </summary>
    private int noTarget;
    public Hero201DesSkillLanguage()
    {
    }
    
    /// <summary>
    /// Reads a single key. It is called at the top of every getter so noTarget is set before the
    /// concatenation uses it.
    /// </summary>
    public void setData()
    {
        this.noTarget = BattleConstant.getInt("Hero 201 Rocket Per Fury");
    }

    protected override string getEnglishText()
    {
        this.setData();
        // The int is turned into text during concatenation. The literal after it begins with a
        // space so the number and the following word stay apart.
        return "Rockeeter launches devastating rockets to destroy his enemies. Each fury add "+this.noTarget+ " rockets";
    }

    protected override string getSpanishText()
    {
        this.setData();
        return "Lanza devastadores cohetes para destruir a sus enemigos. Cada furia agrega "+this.noTarget+ " cohetes";
    }

    protected override string getRussianText()
    {
        this.setData();
        return "Выпускает разрушительную ракету, уничтожающую врагов. Каждая ярость добавляет " + this.noTarget + " ракеты";
    }

    protected override string getItalianText()
    {
        this.setData();
        return "Il LanciaRazzi scglia razzi devastanti per distruggere i nemici. Ciascuna furia aggiunge " + this.noTarget + " razzi";
    }

    protected override string getChineseSimpleText()
    {
        this.setData();
        return "火箭队发射毁灭性的火箭以摧毁他的敌人。 每个愤怒增加"+ this.noTarget + "枚火箭";
    }

    protected override string getChineseTradText()
    {
        this.setData();
        return "火箭隊發射毀滅性的火箭以摧毀他的敵人。每個憤怒增加"+ this.noTarget + "枚火箭";
    }

    protected override string getJapaneseText()
    {
        this.setData();
        return "ロケット射手は、敵を破壊するロケットを放つ。各フューリーごとに、" + this.noTarget + "本のロケットが追加される。";
    }

    protected override string getGermanText()
    {
        this.setData();
        return "Schießt mit zerstörerischen Raketen auf seine Feinde. Für jede Wut werden " + this.noTarget + " Raketen hinzugefügt ";
    }
    
    protected override string getFrenchText()
    {
        this.setData();
        return "L'artillier lance des roquettes dévastatrices pour détruire ses ennemis. Chaque furie ajoute " + this.noTarget + " roquettes";
    }
    
    protected override string getVietNamText()
    {
        this.setData();
        return "Rocketeer phóng tên lửa phá hủy kẻ thù của mình. Mỗi điểm cuồng nộ  cộng thêm " + this.noTarget + " tên lửa";
    }
    
    protected override string getDutchText()
    {
        this.setData();
        return "Raket technicus lanceert vernietigende raketten om zijn vijand te verslaan. Elke woede level voegt " + this.noTarget + " raketten toe.";
    }
    
    protected override string getTurkishText()
    {
        this.setData();
        return "Roket Uzmanı düşmanlarını yok etmek için yıkıcı roketler fırlatır. Her öfke " + this.noTarget + " roket yükler ";
    }
    
}

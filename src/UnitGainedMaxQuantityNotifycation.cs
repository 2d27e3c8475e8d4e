/// <summary>
/// Builds the warning that a unit type has reached its maximum quantity. The constructor picks a
/// display name once from the ArmyType: Infantry uses VanguardLanguage, Skirmisher uses
/// ReaperLanguage, Supporter uses SupporterLanguage, and Cavalry uses CavalryLanguage. Every getter
/// then inserts that stored name with string.Format. Any other ArmyType leaves the name as
/// string.Empty, so the English text becomes "Now,  unit gain max quantity !". Only the English,
/// Vietnamese, Dutch and Turkish texts are overridden, and the category is warning.
/// </summary>
public class UnitGainedMaxQuantityNotifycation : BaseNotificationAdapter
{
    private string armyTypeName = string.Empty;
    
    public UnitGainedMaxQuantityNotifycation( ArmyType armyType )
    {
        if (armyType == ArmyType.Infantry)
        {
            armyTypeName = new VanguardLanguage().getText();
        }
        else if (armyType == ArmyType.Skirmisher)
        {
            armyTypeName = new ReaperLanguage().getText();
        }
        else if (armyType == ArmyType.Supporter)
        {
            armyTypeName = new SupporterLanguage().getText();
        }
        else if (armyType == ArmyType.Cavalry)
        {
            armyTypeName = new CavalryLanguage().getText(); 
        }
    }

    protected override string getEnglishText()
    {
        return string.Format("Now, {0} unit gain max quantity !", armyTypeName);
    }

    protected override string getVietNamText()
    {
        return string.Format("{0} số lượng lính đã đạt lớn nhất!", armyTypeName);
    }

    protected override string getDutchText()
    {
        return string.Format("Nu heeft {0} unit max quantity gekregen!", armyTypeName);
    }

    protected override string getTurkishText()
    {
        return string.Format("Şimdi, {0} birliği azami sayıya ulaştı!", armyTypeName);
    }

    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }
}

/*
 * Supplies the strategic point help paragraph with only English and Dutch overrides. Unlike Text1
 * and Text2, its literals have no leading "\n\n", so this text starts without a blank gap.
 */
using UnityEngine;

public class Text3CampaignHelpLanguage : BaseLanguageAdapter {
	
	protected override string getEnglishText(){
		return "Strategic Points will provide advantages in the campaign for the whole clan. Try to claim it as soon as possible. Strategic bonuses include bonus attack and health to clan troops. It may even provide a mighty catapult to strike down your enemy's gates";
	} 

    protected override string getDutchText()
    {
        return "Strategische punten zorgen voor voordelen in de campagne voor de hele clan. Probeer deze zo snel mogelijk te veroveren. Strategische bonussen zijn bonus aanval en bonus leven van de clan troepen. Het kan zelfs voor een machtig katapult zorgen om de poort van de tegenstander neer te halen!";
    }
}

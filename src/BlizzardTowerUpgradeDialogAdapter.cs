/*
 * Fills the upgrade dialog's text slots for an ice tower. Slots 0 and 4 hold localized labels and
 * slots 1 and 5 hold fixed tokens. Slot 6 holds the current bullet count from t and slot 7 its
 * growth. The remaining slots keep the base text.
 */
using UnityEngine;

public class BlizzardTowerUpgradeDialogAdapter : TowerUpgradeDialogAdapter
{
    /// <summary>
    /// Looks the building up by id in the home scene and chains to the building constructor.
    /// </summary>
    public BlizzardTowerUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public BlizzardTowerUpgradeDialogAdapter(BuildingV2 b)
    {
        // The only setup is getTower; the overrides below read the inherited members t and b.
        getTower(b);
    }

    public override string getInfoUpgrade0()
    {
        return new MagicRangeATKInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&s;";
    }

    public override string getInfoUpgrade4()
    {
        return new TotalIceShardsInfo().getText();
    }

    public override string getInfoUpgrade5()
    {
        return "&s;";
    }

    public override string getInfoUpgrade6()
    {
        return t.getNoBullet(false).ToString();
    }

    public override string getInfoUpgrade7()
    {
        // Only a positive gain is printed; zero or less falls back to the base slot text instead
        // of showing 0.
        int growthNoBullet = t.getGainNoBullet();
        if (growthNoBullet > 0)
        {
            return growthNoBullet.ToString();
        }
        return base.getInfoUpgrade7();
    }

    public override string getTitle()
    {
        // Titles the next level, so a tower at level 3 reads level 4.
        return new TitleIceUpgrade(b.level + 1).getText();
    }
}

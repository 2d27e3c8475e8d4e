/*
 * Fills the upgrade dialog's text slots for a cannon tower. Slots 0 and 4 hold localized labels
 * and slots 1 and 5 hold a fixed token. Slot 6 holds the current radius from t and slot 7 its
 * growth. The remaining slots keep the base text.
 */
using UnityEngine;

public class CannonTowerUpgradeDialogAdapter : TowerUpgradeDialogAdapter
{
    /// <summary>
    /// Resolves the id through the home scene and chains to the building constructor.
    /// </summary>
    public CannonTowerUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public CannonTowerUpgradeDialogAdapter(BuildingV2 b)
    {
        // The only setup is getTower; the overrides read the inherited members t and b.
        getTower(b);
    }

    public override string getInfoUpgrade0()
    {
        return new PhysicRangedATKInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&rak;";
    }

    public override string getInfoUpgrade4()
    {
        return new EffectRangeInfo().getText();
    }

    public override string getInfoUpgrade5()
    {
        return "&rak;";
    }

    public override string getInfoUpgrade6()
    {
        return t.getRadius(false).ToString();
    }

    public override string getInfoUpgrade7()
    {
        // The radius gain is a decimal, so it prints with whatever fraction it carries; a gain of
        // zero or less falls back to the base text.
        decimal growthRadius = t.getGainRadius();
        if (growthRadius > 0)
        {
            return growthRadius.ToString();
        }
        return base.getInfoUpgrade7();
    }

    public override string getTitle()
    {
        // Shows the next level: current level plus one.
        return new TitleCannonUpgrade(b.level + 1).getText();
    }
}

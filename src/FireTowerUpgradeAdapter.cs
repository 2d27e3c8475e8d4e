/*
 * Fills a fire tower's upgrade dialog with a damage label in slot 0, a fixed token in slot 1 and
 * the bullet growth in slot 7, plus a title for the next level; the other slots keep the base
 * text.
 */
using UnityEngine;

public class FireTowerUpgradeAdapter : TowerUpgradeDialogAdapter
{
    /// <summary>
    /// Resolves the id through the home scene and chains to the building constructor.
    /// </summary>
    public FireTowerUpgradeAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public FireTowerUpgradeAdapter(BuildingV2 b)
    {
        getTower(b);
    }

    public override string getInfoUpgrade0()
    {
        return new PureDamageATKInfo().getText();
    }

    public override string getInfoUpgrade1()
    {
        return "&pureAtk;";
    }

    public override string getInfoUpgrade7()
    {
        // A positive bullet gain is printed as is; anything else returns the base slot text.
        int growthNoBullet = t.getGainNoBullet();
        if (growthNoBullet > 0)
        {
            return growthNoBullet.ToString();
        }
        return base.getInfoUpgrade7();
    }

    public override string getTitle()
    {
        return new TitleFireTowerUpgrade(b.level + 1).getText();
    }
}

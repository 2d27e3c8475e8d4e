/*
 * Confirmation dialog for stopping a rune summon. The constructor takes the gem type from StatueV2
 * or DefStatueV2 buildings. getIcon uses that type to look up the gem's shape and color and build
 * the sprite name. A click cancels only while the building is still summoning.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class RuneCancelDialogAdapter : BaseInstantDialogAdapter
{
    private BuildingV2 b;
    private int gemType;

    public RuneCancelDialogAdapter(BuildingV2 b)
    {
        this.b = b;
        if (b is StatueV2)
        {
            var tempStatue = b as StatueV2;
            gemType = tempStatue.gemType;
        }
        else if (b is DefStatueV2)
        {
            var tempDefStatue = b as DefStatueV2;
            gemType = tempDefStatue.gemType;
        }
        else
        {
            gemType = 0;
        }
    }

    public override string getTitle()
    {
        return new StopUpgradeLanguage().getText();
    }

    public override string getInfo()
    {
        return new DoYouWantGemRefunded().getText();
    }

    public override string getButtonText()
    {
        return new StopLanguage().getText();
    }

    public override string getCancel()
    {
        return 7.ToString();
    }

    public override Sprite getIcon()
    {
        ISFSObject gemData = RuntimeCenterData.GEM.GetSFSObject(gemType.ToString());
        // Built as "Diamond-" + shape + "-" + color, both read from the gem's entry in
        // RuntimeCenterData.GEM.
        var spriteName = "Diamond-" + gemData.GetUtfString("shape") + "-" + gemData.GetUtfString("color");
        var frame = AtlasController.instance.runeAtlas.getSpriteByName(spriteName);
        // If the atlas has no such sprite, a 1x1 sprite cut from Unity's built-in black texture is
        // returned, so the dialog still gets an icon.
        if (frame == null)
        {
            return Sprite.Create(Texture2D.blackTexture, new Rect(0, 0, 1, 1), Vector2.zero);
        }

        return frame;
    }

    public override void onClickedButton()
    {
        if (b.buildingState == BuildingState.SummoningRune)
        {
            HomeSceneController.instance.clientCancelRune(b.id);
        }
        else
        {
            new UpgradingHasBeenCompletedNotifycationAdapter().show();
        }
    }
}

/*
 * Confirmation dialog for reusing a rune in exchange for diamonds. The constructor reads the rune
 * and gem types from the rune's data and the reuse cost from the RUNE_LIST entry for that rune
 * type. The click checks the diamond balance before sending the reuse request.
 */
using UnityEngine;
using Sfs2X.Entities.Data;


public class RuneReuseDialog : BaseInstantDialogAdapter
{
    private int cost;
    private RuneUI runeUI;
    private int runeType;
    private int gemType;

    public RuneReuseDialog(RuneUI runeUI)
    {
        this.runeUI = runeUI;
        this.runeType = runeUI.runeData.GetInt(GameDefine.Rune.R_TYPE_INT);
        this.gemType = runeUI.runeData.GetInt(GameDefine.Rune.R_GEM_INT);
        ISFSObject runeData = RuntimeCenterData.RUNE_LIST.GetSFSObject(runeType.ToString());
        cost = runeData.GetInt(GameDefine.Rune.R_RUNE_REUSE_COST);
    }

    public override string getInfo()
    {
        return new DoYouWantReuseRune().getText();
    }

    public override string getTitle()
    {
        return new TitleReuseRune().getText();
    }

    public override string getButtonText()
    {
        return cost.ToString();
    }

    public override void onClickedButton()
    {
        // Without enough diamonds it shows a notice, opens the diamond shop and stops, leaving the
        // rune state unchanged.
        if (!SmartFoxConnection.isEnoughDiamond(cost))
        {
            new NotEnoughDiamondNotifycationAdapter().show();
            ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
            return;
        }

        // The state is set to SendingReuse before the service call is made.
        runeUI.runeState = RuneState.SendingReuse;
        GlobalService.runeReuse(runeUI.runeID, runeType, gemType);
    }
}

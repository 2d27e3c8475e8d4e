
/// <summary>
/// Backs a spend-diamond dialog that covers a resource shortfall when creating an elite unit.
/// getIcon returns the resource type's enum value, and getMissingResource formats the shortfall.
/// getDiamondCost converts the shortfall to diamonds only for powerstone and stores the result in
/// diamondCost, which otherwise stays 0. onClick compares the player's diamonds with that stored
/// value, so getDiamondCost has to run before onClick.
/// </summary>
public class CreateEliteSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter {
    int unitType;
    int missingResource;
    int diamondCost;
    ResourceType resourceType;

    public CreateEliteSpendDiamondDialogAdapter(int unitType, int missingResource,
        ResourceType resourceType = ResourceType.powerstone) {
        this.unitType = unitType;
        this.missingResource = missingResource;
        this.resourceType = resourceType;

    }

    public override int getIcon() {
        return (int) resourceType;
    }

    public override string getMissingResource() {
        return GameUtils.formatNumber(missingResource);
    }

    public override string getDiamondCost() {
        if (resourceType == ResourceType.powerstone) {
            diamondCost = GameUtils.exchangePowerStone2Diamond(missingResource);
        }

        return GameUtils.formatNumber(diamondCost);
    }

    public override void onClick() {
        if (SmartFoxConnection.getIns().userVariableController.isEnoughDiamond(diamondCost) == false) {
            GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            return;
        }
    }
}

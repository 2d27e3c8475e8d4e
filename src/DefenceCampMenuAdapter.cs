/*
 * Drives the context menu for a defence camp building. getButtonList picks a fixed four-slot
 * layout from the building state, with null marking empty slots. getText labels the instant-finish
 * button with its diamond cost, and onClickedOn opens the dialog that matches the tapped button.
 * The cost is cached in the diamond field by getText and read back on click, so the label must be
 * requested before the instant button is clicked.
 */
using System;
using UnityEngine;

public class DefenceCampMenuAdapter : BaseMenuAdapter
{
	private BuildingV2 building;
	/// <summary>
	/// Cached instant-finish cost from the last getText call, and 0 until then.
	/// </summary>
	private int diamond;
	private long currentTime;
	public DefenceCampMenuAdapter(BuildingV2 building)
	{
		this.building = building;
	}
	public override string[] getButtonList()
	{
		// Block all button when send command to server because it is not interactable.
		if(HomeSceneController.instance.isSendingCommand2Server ())
		{
			FabricTracking.trackingBuildingSlowMessage();
			// While a command is still pending, only the information slot is filled.
			return new string[]
			{
				"Button-Build-Information-Normal",
				null, null, null	
			};			
		}
		
		// Show other buttons when sending command is completed.
		switch (building.buildingState) 
		{
			case BuildingState.UpgradingBuilding:
				return new string[]
				{
					"Button-Cancel-Normal", 
					"Button-Build-Instant-Normal",
					null,
					null
				};
			case BuildingState.NormalState:
				return new string[]
				{
					"Button-Build-Information-Normal",
					"Button-Build-Upgrade-Normal",
					"Button-Defence-Normal",
					null	
				};
			case BuildingState.DestroyingBuilding:
				return new string[]
				{
					"Button-Build-Information-Normal",
					null, null, null	
				};
		}
		// Any state not listed above falls back to the information-only layout.
		return new string[] {"Button-Build-Information-Normal", null, null, null};
	}

	public override string getText(string buttonType)
	{
		if ("Button-Build-Instant-Normal".Equals(buttonType)) 
		{
			currentTime = GameUtils.getCurrentTimeJava();
			// remainTime is widened to long before being scaled to milliseconds, so large values
			// don't overflow; for example, 3600 becomes 3,600,000 ms before conversion.
			diamond = GameUtils.exchangeMiliSecond2Diamond((long)building.remainTime * 1000L);
			return diamond.ToString();
		}
		return string.Empty;
	}

	public override void onClickedOn(string buttonType)
	{
		if ("Button-Defence-Normal".Equals(buttonType))
		{
			ShowDialogController.showDefCamChooseUnitDialog(building);
		}
		else if ("Button-Build-Upgrade-Normal".Equals(buttonType)) 
		{
			DefenceCampUpgradeDialogAdapter defCampUpgradeDialog = new DefenceCampUpgradeDialogAdapter(building);

			BuildingUpgradeDialog.static_Show(defCampUpgradeDialog,OverlayCanvasController.getIns().transform);
		}
		else if ("Button-Build-Instant-Normal".Equals(buttonType)) 
		{
			int userDiamond = UserController.getUserDiamond(SmartFoxConnection.getMe());
			
			// If the user has less than the cached cost, they are sent to the shop instead of the
			// boost dialog.
			if(userDiamond < diamond)
			{
				ShowDialogController.showEnterShopDialog();
			}
			
			else
			{
				BuildingBoostDialogAdapter boostDialog = 
					new BuildingBoostDialogAdapter(building, diamond);
				
				InstantDialog.static_Show(boostDialog, OverlayCanvasController.getIns().transform);
			}
		}
		else if ("Button-Cancel-Normal".Equals(buttonType)) 
		{
			BuildingCancelDialogAdapter cancelDialog 
				= new BuildingCancelDialogAdapter(building);
				
			InstantDialog.static_Show(cancelDialog, OverlayCanvasController.getIns().transform);
		} 
		else if ("Button-Build-Information-Normal".Equals(buttonType)) 
		{
			DefenceCampInfoDialogAdapter infoDialog 
				= new DefenceCampInfoDialogAdapter(building);
			
			BuildingInfo.static_Show(infoDialog, OverlayCanvasController.getIns().transform);
		}
			
		// Clears the selection after every click, including button types that match none of the
		// branches.
		HomeSceneController.instance.unSelectedGameObject();
	}
}

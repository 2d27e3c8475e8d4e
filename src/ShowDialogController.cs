/*
 * Opens game dialogs. Most methods instantiate a prefab through show, which parents it under the
 * overlay canvas, then pass in the building, land, ship or campaign id the dialog needs. The shop
 * and language dialogs use their own entry points, and the garrison dialog reuses the troop one.
 */
using UnityEngine;

/// <summary>
/// Opens the building and land dialogs: each loads its prefab from Resources under the overlay
/// canvas and hands it what it shows.
/// </summary>
public class ShowDialogController
{
	/// <summary>
	/// Each call creates a new instance and nothing here closes an earlier one, so two calls stack
	/// two dialogs. A wrong path makes Resources.Load return null, and Instantiate then throws.
	/// </summary>
	static GameObject show(string path)
	{
		GameObject go = Object.Instantiate(Resources.Load<GameObject>(path));
		new SetParentJob(go.transform, OverlayCanvasController.getIns().transform).exe();
		return go;
	}

	public static void showAcademyResearchDialog(BuildingV2 building)
	{
		// The building goes into the field b, and setData then runs without arguments, unlike the
		// later dialogs, which take their data as parameters.
		AcademyDialog dialog = show("Prefabs/Dialogs/AcademyDialog/AcademyDialog").GetComponent<AcademyDialog>();
		dialog.b = building;
		dialog.setData();
	}

	public static void showForgeEquipmentDialog(BuildingV2 building)
	{
		ForgeDialog dialog = show("Prefabs/Dialogs/ForgeDialog/ForgeDialog").GetComponent<ForgeDialog>();
		dialog.b = building;
		dialog.setData();
	}

	public static void showChooseHeroDialog(BuildingV2 building)
	{
		// Only the building id reaches the hero altar dialog, while the troop dialog also gets the
		// level.
		show("Prefabs/Dialogs/HeroAltarDialog/HeroAltarDialog").GetComponent<HeroGroup>().setBuildingId(building.id);
	}

	public static void showChooseTowerDialog(BuildingV2 building)
	{
		show("Prefabs/Dialogs/TowerDialog/TowerDialog").GetComponent<TowerDialog>().setData(building.id);
	}

	public static void showChooseTroopDialog(BuildingV2 building)
	{
		show("Prefabs/Dialogs/TroopDialog/ChooseTroop/ChooseTroopDialog").GetComponent<TroopDialog>().setData(building.id, building.level);
	}

	/// <summary>
	/// Garrisons use the troop dialog too; it tells warships from garrisons by building type.
	/// </summary>
	public static void showDefCamChooseUnitDialog(BuildingV2 building)
	{
		showChooseTroopDialog(building);
	}

	public static void showWallChooseGateDialog(BuildingV2 building)
	{
		show("Prefabs/Dialogs/GateDialog/GateDialog").GetComponent<GateDialog>().setData(building.id);
	}

	/// <summary>
	/// The shop is one reused instance opened on the Diamond tab, not a fresh prefab from show.
	/// </summary>
	public static void showEnterShopDialog()
	{
		ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
	}

	public static void showNewsDialog()
	{
		show("Prefabs/Dialogs/NewsDialog/NewsDialog");
	}

	public static void showLanguage()
	{
		// The overlay canvas transform is handed to static_Show instead of going through show.
		LanguageDialog.static_Show(OverlayCanvasController.getIns().transform);
	}

	public static void showCampaignRewardDialog(GameObject ship)
	{
		show("Prefabs/Dialogs/CampaignRewardDialog/CampaignRewardDialog").GetComponent<CampaignRewardDialog>().setShip(ship);
	}

	public static void showClanWarRewardDialog(GameObject ship)
	{
		show("Prefabs/Dialogs/ClanWarRewardDialog/ClanWarRewardDialog").GetComponent<ClanWarRewardDialog>().setShip(ship);
	}

	public static void showCampaignStartDialog(int campaignId)
	{
		show("Prefabs/Dialogs/CampaignStartDialog/CampaignStartDialog").GetComponent<CampaignStartDialog>().setData(campaignId);
	}

	public static void showTrainingCampDialog(LandV2 land)
	{
		show("Prefabs/Dialogs/TrainingCampDialog/TrainingCampDialog").GetComponent<TrainingCampDialog>().setData(land);
	}

	public static void showRuinsDialog(LandV2 land)
	{
		show("Prefabs/Dialogs/RuinsDialog/RuinsDialog").GetComponent<RuinsDialog>().setData(land);
	}

	public static void showInvasionDialog(LandV2 land)
	{
		show("Prefabs/Dialogs/InvasionDialog/InvasionDialog").GetComponent<InvasionDialog>().setData(land);
	}

	public static void showExpeditionDialog(LandV2 land)
	{
		show("Prefabs/Dialogs/ExpeditionDialog/ExpeditionDialog").GetComponent<ExpeditionDialog>().setData(land);
	}

	public static void showPyramidDialog(LandV2 land)
	{
		// The pyramid dialog receives the land's GameObject rather than the LandV2 component.
		show("Prefabs/Dialogs/PyramidDialog/PyramidDialog").GetComponent<PyramidDialog>().setData(land.gameObject);
	}

	public static void showBlackPortalDialog(LandV2 land)
	{
		show("Prefabs/Dialogs/BlackPortalDialog/BlackPortalDialog").GetComponent<BlackPortalDialog>().setData(land);
	}
}

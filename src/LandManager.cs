using System.Collections.Generic;
using Sfs2X.Entities.Data;
using TorlaLia;
using UnityEngine;

/// <summary>
/// World map lookups over the player's lands (RuntimeCenterData.lands, keyed by land id; each land
/// has its type and the cloud region it lies in) and the land views.
/// </summary>
public class LandManager
{
	public static int getMyLandTotal()
	{
		return SFSLandUtils.countMyLand(SFSLandUtils.toDictionary(RuntimeCenterData.lands));
	}

	/// <summary> True while the land is still a black fortress, i.e. not yet beaten. </summary>
	public static bool haveBlackFortress(int landId)
	{
		ISFSObject land = RuntimeCenterData.lands.GetSFSObject(landId.ToString());
		return land != null && land.GetInt("type") == LandType.BlackFortress;
	}

	/// <summary> The player's lands in a cloud region; empty while the region is still covered. </summary>
	public static ISFSObject getUnlockLands(int regionId)
	{
		ISFSObject o = SFSObject.NewInstance();
		foreach (string key in RuntimeCenterData.lands.GetKeys()) {
			if (RuntimeCenterData.lands.GetSFSObject(key).GetInt(GameDefine.Land.L_CLOUD_ID_INT) == regionId) {
				o.PutSFSObject(key, RuntimeCenterData.lands.GetSFSObject(key));
			}
		}
		return o;
	}

	/// <summary> Cloud regions that hold at least one of the player's lands. </summary>
	public static List<int> getUnlockRegions()
	{
		List<int> regions = new List<int>();
		foreach (string key in RuntimeCenterData.lands.GetKeys()) {
			int region = RuntimeCenterData.lands.GetSFSObject(key).GetInt(GameDefine.Land.L_CLOUD_ID_INT);
			if (!regions.Contains(region)) {
				regions.Add(region);
			}
		}
		return regions;
	}

	/// <summary> Gold to clear the cloud of a region, from its row in the unlockcloud table. </summary>
	public static int getUnlockCloudPriceByIndex(int index)
	{
		return RuntimeCenterData.UNLOCK_CLOUD.GetSFSObject(index.ToString()).GetInt("price");
	}

	/// <summary> The land type a black fortress opens once beaten; 0 when it opens none. </summary>
	public static int getLandTypeUnlockedFromBlackFortress(int landId)
	{
		ISFSObject fortress = RuntimeCenterData.BLACKFORTRESS.GetSFSObject(landId.ToString());
		return fortress != null && fortress.ContainsKey("unlock_land_type") ? fortress.GetInt("unlock_land_type") : 0;
	}

	/// <summary>
	/// A tutorial land saved earlier is kept while the player still has it; -1 drops it.
	/// </summary>
	public static int confirmTutorial4Land(int landId, int position)
	{
		return RuntimeCenterData.lands.ContainsKey(landId.ToString()) ? landId : -1;
	}

	/// <summary> Prefab name of a land type, e.g. 7 is "Ruins". </summary>
	public static string getLandTypeName(int type)
	{
		return SFSLandUtils.landTypePrefabName[type];
	}

	public static string getLandName(int type)
	{
		switch (type) {
		case LandType.BlackPortal: return new TitleBlackPortalLanguage().getText();
		case LandType.Ruins: return new TitleRuinsLanguage().getText();
		case LandType.Camp: return new TitleTranningCampLanguage().getText();
		case LandType.Pyramid: return new TitlePyramidLanguage().getText();
		default: return getLandTypeName(type);
		}
	}

	/// <summary> Instantiates a land prefab with the view of its type, set from landData. </summary>
	public static GameObject InstantiateLand(ISFSObject landData, GameObject prefab, Transform parent)
	{
		GameObject go = Object.Instantiate(prefab, parent);
		Land land = (Land)go.GetComponent(landView(landData.GetInt("type")));
		land.setSFSOject(landData);
		return go;
	}

	public static GameObject InstantiateLandCampaign(int landType, Transform parent)
	{
		return ResourceManager.createGameObject("Prefabs/CampaignMap/Land/" + (ClanWarLandType)landType, parent);
	}

	static System.Type landView(int type)
	{
		switch (type) {
		case LandType.Resources: return typeof(Village);
		case LandType.Normal: return typeof(NPCLand);
		case LandType.Ruins: return typeof(Ruins);
		case LandType.Camp: return typeof(TrainingCamp);
		case LandType.Pyramid: return typeof(Pyramid);
		default: return typeof(Land);
		}
	}
}

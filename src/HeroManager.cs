using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;

/// <summary>
/// Hero lookups for the older code. Hero ids are three digits, the first being the army type
/// (altar 130 + it); item ids are hero id, item type, rare and level digits (GameUtils).
/// The player's heroes are RuntimeCenterData.myheroesData: hero id -> its item ids.
/// </summary>
public class HeroManager
{
	/// <summary> Every material that some hero item needs, in ascending id order. </summary>
	public static List<int> defMaterials {
		get {
			ISFSObject items = RuntimeCenterData.ITEM;
			SortedSet<int> ids = new SortedSet<int>();
			foreach (string key in items.GetKeys()) {
				ISFSObject material = items.GetSFSObject(key).GetSFSObject("material");
				if (material != null) {
					foreach (string id in material.GetKeys()) {
						ids.Add(int.Parse(id));
					}
				}
			}
			return ids.ToList();
		}
	}

	public static bool isHero(int id)
	{
		return id < 1000;
	}

	public static int getArmyType(int heroId)
	{
		return heroId / 100;
	}

	public static int getHeroTypeByHero(int heroId)
	{
		return heroId / 100;
	}

	public static int getAltarID(int heroId)
	{
		return GameUtils.getHeroAltarID(heroId);
	}

	public static int getHeroID(string itemId)
	{
		return GameUtils.getHeroID(int.Parse(itemId));
	}

	public static int getItemType(string itemId)
	{
		return GameUtils.getHeroItemType(int.Parse(itemId));
	}

	public static int getItemRare(string itemId)
	{
		return GameUtils.getHeroItemRare(int.Parse(itemId));
	}

	public static int getItemLevel(string itemId)
	{
		return GameUtils.getHeroItemLevel(int.Parse(itemId));
	}

	public static string getItemID(int heroId, int itemType, int itemRare, int itemLv)
	{
		return GameUtils.getHeroItemId(heroId, itemType, itemRare, itemLv).ToString();
	}

	/// <summary> Item type -> rare of the hero's items. </summary>
	public static ISFSObject getRares(int heroId)
	{
		ISFSObject rares = SFSObject.NewInstance();
		foreach (int itemId in RuntimeCenterData.myheroesData.GetIntArray(heroId.ToString())) {
			rares.PutInt(GameUtils.getHeroItemType(itemId).ToString(), GameUtils.getHeroItemRare(itemId));
		}
		return rares;
	}

	/// <summary> An item that reaches level 1 has moved to the next rare, which changes the model. </summary>
	public static bool hasItemEvolved(int itemRare, int itemLv)
	{
		return itemRare > 1 && itemLv == 1;
	}

	/// <summary>
	/// The item after this one, keyed by its id: the next level, or level 1 of the next rare when
	/// the level is the rare's last.
	/// </summary>
	public static ISFSObject getNextItem(int itemId, int level)
	{
		ISFSObject items = RuntimeCenterData.ITEM;
		int heroId = GameUtils.getHeroID(itemId), type = GameUtils.getHeroItemType(itemId), rare = GameUtils.getHeroItemRare(itemId);
		int nextId = GameUtils.getHeroItemId(heroId, type, rare, level + 1);
		if (!items.ContainsKey(nextId.ToString())) {
			nextId = GameUtils.getHeroItemId(heroId, type, rare + 1, 1);
		}
		ISFSObject next = SFSObject.NewInstance();
		next.PutSFSObject(nextId.ToString(), items.GetSFSObject(nextId.ToString()));
		return next;
	}

	public static bool isItemUpgradable(ISFSObject materialCost)
	{
		ISFSObject owned = UserController.getUserMaterials(SmartFoxConnection.getMe());
		return materialCost.GetKeys().All(key => owned.GetInt(key) >= materialCost.GetInt(key));
	}

	/// <summary>
	/// True when some hero item can be forged now: its next rare is within the forge level and the
	/// materials are there.
	/// </summary>
	public static bool checkUpgradableHero(int forgeLevel)
	{
		ISFSObject heroes = RuntimeCenterData.myheroesData;
		foreach (string key in heroes.GetKeys()) {
			foreach (int itemId in heroes.GetIntArray(key)) {
				ISFSObject next = getNextItem(itemId, GameUtils.getHeroItemLevel(itemId));
				string nextId = next.GetKeys()[0];
				if (next.GetSFSObject(nextId) != null && getItemRare(nextId) <= forgeLevel
					&& isItemUpgradable(next.GetSFSObject(nextId).GetSFSObject("material"))) {
					return true;
				}
			}
		}
		return false;
	}

	/// <summary> A hero won in battle joins the player's heroes with every item at rare 1, level 1. </summary>
	public static void addHero(int heroId)
	{
		SFSHero hero = new SFSHero(heroId);
		SmartFoxConnection.getIns().userHeroes[heroId] = hero;
		RuntimeCenterData.myheroesData.PutIntArray(heroId.ToString(), hero.collapseItemIdMap.Values.ToArray());
	}
}

/*
 * Holds one home-scene building's record and drives its GameObject. setData reads the id and level
 * from an SFSObject record and caches master data for the current and next level. setPosition
 * derives the left and right edges from width. loadSprite creates or rebuilds the GameObject when
 * it is missing, of a lower level or of another id. Client action methods set Sending* states,
 * while server methods set the resulting BuildingState and start or stop the upgrade display. Most
 * action methods are empty virtuals for subclasses to override.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

//home_change_v2
[System.Serializable]
public class BuildingV2
{
	/// <summary>
	/// Key into myBuildingData and the filter for the building action calls; setData overwrites it
	/// from the bi key.
	/// </summary>
	public int id;
	//buildingId
	public int level;
	/// <summary>
	/// Derived from id through BuildingManager.getBuildingType and recomputed in setData.
	/// </summary>
	public int type;
	public Vector3 position;
	/// <summary>
	/// Position shifted left and right by halfWidth on x; set only by setPosition.
	/// </summary>
	public Vector3 left;
	public Vector3 right;
	/// <summary>
	/// Set in subclass constructors; it must be set before setPosition, because the edges are
	/// computed from halfWidth.
	/// </summary>
	public float width;
	/// <summary>
	/// Building component of the GameObject created by loadSpriteSync; null before the first load.
	/// </summary>
	public Building b;
	/// <summary>
	/// Last record given to setData, and the input that loadSpriteSync instantiates from.
	/// </summary>
	public ISFSObject data;

	[SerializeField]
	private BuildingState _buildingState;
	protected Transform parent;

	[HideInInspector]
	protected long finishTime;
	/// <summary>
	/// Master data for the current level, or for level 1 while level is 0.
	/// </summary>
	protected ISFSObject customData;
	/// <summary>
	/// Master data for level + 1; every getter in the master-data region reads it.
	/// </summary>
	protected ISFSObject nextLevelData;
	public Transform myTransform;

	public BuildingV2(int bId, Transform parent)
	{
		this.id = bId;
		this.type = BuildingManager.getBuildingType(this.id);
		this.parent = parent;
		level = -1;
	}


	#region Get Set
	public bool visible
	{
		get
		{
			return (level >= 0);
		}
	}

	public float halfWidth
	{
		get
		{
			return width / 2.0f;
		}
	}

	private Vector3 vectEffectFly = Vector3.zero;
	public Vector3 effectFlyAnchor
	{
		get
		{
			// With no GameObject, the first non-zero position is cached and kept. With position
			// (3,0,0) it returns (3,0,0) and still does so after a move to (5,0,0). Once b exists,
			// its EffectFly position replaces the cache.
			if (b == null)
			{
				vectEffectFly = vectEffectFly == Vector3.zero ? position : vectEffectFly;
			}
			else
			{
				vectEffectFly = b.EffectFly.position;
			}

			return vectEffectFly;
		}
	}

	public Transform effectFly
	{
		get
		{
			if (b == null)
			{
				return null;
			}
			else
			{
				return b.EffectFly;
			}
		}
	}
	private Vector3 vectMenuAnchor = Vector3.zero;
	public Vector3 menuAnchor
	{
		get
		{
			if (b == null)
			{
				// Same caching rule as effectFlyAnchor, but using MenuAnchor.
				vectMenuAnchor = vectMenuAnchor == Vector3.zero ? position : vectMenuAnchor;
			}
			else
			{
				vectMenuAnchor = b.MenuAnchor.position;
			}

			return vectMenuAnchor;
		}
	}

	public float remainTime
	{
		get
		{
			// Requires b to be set.
			return b.slider.remainTime;
		}
	}

	#endregion

	#region Init Data

	public virtual void initData()
	{
		ISFSObject customData = RuntimeCenterData.myBuildingData.GetSFSObject(id.ToString());
		// setData ignores null, so a null record here changes nothing.
		setData(customData);
	}

	public void setData(ISFSObject data)
	{
		// Null data leaves every field as it was.
		if (data != null)
		{
			this.data = data;
			// The record's bi can change this instance's id, and type is recomputed to follow it.
			id = this.data.GetInt("bi");
			//buildingId
			type = BuildingManager.getBuildingType(id);
			level = this.data.GetInt("bl");
			// At level 0, both caches point at level 1 data, so current and next reads return the
			// same values. At level 3, customData holds level 3 and nextLevelData holds level 4.
			if (level == 0)
			{
				this.customData = BuildingManager.getBuildingMasterData(id, level + 1);
				nextLevelData = this.customData;
			}
			else
			{
				this.customData = BuildingManager.getBuildingMasterData(id, level);
				nextLevelData = BuildingManager.getBuildingMasterData(id, level + 1);
			}

			// The hook runs after every field is set, so overrides see the new level and master
			// data.
			onSetData(data);
		}
	}

	protected virtual void onSetData(ISFSObject data)
	{

	}

	#endregion

	#region Pos
	//home_change_v2
	public void setPosition(Vector3 pos)
	{
		// Example: width 5.7 gives halfWidth 2.85, so x 10 puts left at 7.15 and right at 12.85.
		this.position = pos;
		this.left = position;
		this.right = position;
		this.left.x -= halfWidth;
		this.right.x += halfWidth;

		onPositionChanged();
	}

	protected virtual void onPositionChanged()
	{

	}
	#endregion

	#region Building State
	public void setState(BuildingState state)
	{
		this._buildingState = state;
	}

	public BuildingState buildingState
	{
		get
		{
			return _buildingState;
		}
	}
	#endregion

	#region On GameObject Load
	//home_change_v2
	public void loadSprite(bool sync = true)
	{
		//home_change_v2
		if(visible)
		{
			//home_change_v2
			if (b == null || b != null && (b.level < level || id != b.id))
			{
				// A rebuild happens when there is no GameObject, the loaded one has a lower level,
				// or it belongs to another id. Of the two load paths, only the sync path calls
				// onSpriteLoaded.
				if (sync)
				{
					loadSpriteSync();
					onSpriteLoaded();
				}
				else
				{
					loadSpriteAsync();
				}
			}
			//home_change_v2
			else if (b != null)
			{
				// Otherwise the existing object is only moved, with the same land-anchor offset
				// that loadSpriteSync uses.
				Vector3 pos = position;
				pos.y -= b.LandAnchor.localPosition.y;
				myTransform.position = pos;
			}
			else
			{
				Debug.LogErrorFormat("error");
			}
		}
	}

	private void loadSpriteSync()
	{
		bool isRemaveOld = false;
		// An existing object is destroyed first, and the loading effect plays later only in that
		// replacement case.
		if (b != null)
		{
			isRemaveOld = true;
			Object.Destroy(b.gameObject);
		}
		b = null;
		myTransform = null;
		

		// The object is built from data, so setData or a hand-built record must come first.
		GameObject go = BuildingManager.InstantiateBuilding(this.data, null, false);
		new SetParentJob(go.transform, parent, false, false).exe();

		go.layer = (int)HomeScenePanCam.ePanCamLayer.building;//10, buildingLayer
		go.name = BuildingManager.getBuildingTypeName(type) + "_" + this.id;
		go.AddComponent<HomeScenePanCam>();

		this.b = go.GetComponent<Building>();
		// Links the component back to this instance.
		b.buildingV2 = this;
		myTransform = b.myTransform;

		//home_change_v2
		this.b.punch();
		b.updateUpgradable();
		if (isRemaveOld)
		{
			b.showFXLoading(1f);
		}

		// The y value is lowered by the LandAnchor local y so the anchor rests on position:
		// position y 2 with anchor 0.5 gives object y 1.5.
		Vector3 pos = position;
		pos.y -= b.LandAnchor.localPosition.y;
		myTransform.position = pos;

	}

	private void loadSpriteAsync()
	{

	}

	protected virtual void onSpriteLoaded()
	{
		if (HomeSceneController.instance != null)
		{
			HomeSceneController.instance.onBuildingGameObjectLoaded(this);
		}
	}
	#endregion

	#region On Update Upgrading
	public void startUpgrading()
	{
		// Does nothing without a GameObject, and the caller must have set finishTime already.
		if (b != null)
		{
			b.showBarProgress(finishTime);
			b.playAnimUpgrading();
			b.hideBalloon();

			onStartUpgrading();
		}
	}

	protected virtual void onStartUpgrading()
	{

	}

	protected virtual void onOverrideFinished(ISFSObject data)
	{

	}
	#endregion

	#region Unlock
	public virtual void unlock(ISFSObject data)
	{
		// Records for any other id are ignored.
		int bi = data.GetInt("bi");
		//buildingId
		if (id == bi)
		{
			setData(data);
		}
	}
	#endregion


	#region Public get MasterData
	public int getGainXP()
	{
		// Like the properties below, this reads level + 1 data (level 1 while level is 0), so
		// setData must have run first.
		return nextLevelData.GetInt("xp");
	}

	public int buildTime
	{
		get
		{
			return nextLevelData.GetInt("build_time");
		}
	}

	public int upgradeCost
	{
		get
		{
			return nextLevelData.GetInt("gold_cost");
		}
	}

	public int requiredUserLevel
	{
		get
		{
			return nextLevelData.GetInt("lv_user_req");
		}
	}

	public int requiredCastleLevel
	{
		get
		{
			return nextLevelData.GetInt("hq_req");
		}
	}

	public string name
	{
		get
		{
			return BuildingManager.getBuildingName(this.id, this.type);
		}
	}
	#endregion

	#region Destroy
	public virtual void OnDestroy()
	{

	}
	#endregion

	#region Client
	public virtual void clientUpgradeBuilding(int buildingId)
	{
		// Each client building method ignores calls whose buildingId differs from this id.
		if (id == buildingId)
		{
			if (b != null)
			{
				setState(BuildingState.SendingUpgradingBuilding);
			}
			else
			{
				Debug.LogErrorFormat("error");
			}
		}
	}

	public virtual void clientBoostBuilding(int buildingId)
	{
		if (id == buildingId)
		{
			if (b != null)
			{
				setState(BuildingState.SendingFinishUpgrade);

				b.slider.boost();
				b.showFXLoading(0);
			}
			else
			{
				Debug.LogErrorFormat("Error");
			}
		}
	}

	public virtual void clientInstantBuilding(int buildingId)
	{
		if (id == buildingId)
		{
			if (b != null)
			{
				setState(BuildingState.SendingUpgradingBuilding);

				b.showFXLoading(0);
			}
			else
			{
				Debug.LogErrorFormat("Error");
			}
		}
	}

	public virtual void clientCancelBuilding(int buildingId)
	{
		if (id == buildingId)
		{
			// Expects b to be set.
			setState(BuildingState.SendingCancelUpgrading);

			b.slider.cancel();
		}
	}

	public virtual void clientFinishUpgradeBuilding(int buildingId)
	{
		if (id == buildingId)
		{
			setState(BuildingState.SendingFinishUpgrade);

			// Expects b to be set.
			b.showFXLoading(0);
		}
	}
	#endregion

	#region Sever 
	public virtual void serverUpgradeBuilding(int buildingId)
	{
		if (buildingId == this.id)
		{
			// The state is set even when b is null, so the upgrade is tracked without a GameObject
			// and only the display is skipped.
			setState(BuildingState.UpgradingBuilding);

			finishTime = QueueManager.getBuildingFinishTime(buildingId);

			if (b == null)
			{
				Debug.LogErrorFormat("b == null");
			}
			else
			{
				startUpgrading();
			}
		}
	}

	public virtual void serverUpgradeBuildingError(int buildingId)
	{
		if (buildingId == this.id)
		{
			setState(BuildingState.Normal);
		}
	}

	public virtual void serverGetRemainTimeOK(int buildingId)
	{

	}

	public virtual void serverBoostBuilding(int buildingId)
	{
		// Boost and instant both end the upgrade at once, so both reuse the finish path.
		serverFinishUpgradeBuilding(buildingId);
	}

	public virtual void serverInstantBuilding(int buildingId)
	{
		serverFinishUpgradeBuilding(buildingId);
	}

	public virtual void serverCancelBuilding(int buildingId)
	{
		if (buildingId == this.id)
		{
			setState(BuildingState.Normal);

			if (b != null)
			{
				b.setIdle();
			}
		}
	}

	public virtual void serverFinishUpgradeBuilding(int buildingId)
	{
		if (buildingId == this.id)
		{
			// setData must load the new level before loadSprite, which rebuilds only when the
			// loaded object's level is below level.
			setState(BuildingState.Normal);

			if (b != null)
			{
				b.setIdle();

				b.updateUpgradable();
			}

			// The record is re-read from myBuildingData under the id's string form.
			ISFSObject oldData = RuntimeCenterData.myBuildingData.GetSFSObject("" + buildingId);
			this.setData(oldData);
			onOverrideFinished(oldData);

			loadSprite(true);
		}
		else if (buildingId == 11)//buildingId
		{
			//update castle
			if(b != null)
			{
				b.updateUpgradable();
			}
		}
	}

	public virtual void serverErrorFinishUpgradeBuildingByCheatTime(int buildingId)
	{
		// Re-enters the upgrading state with the finish time that QueueManager reports.
		serverUpgradeBuilding(buildingId);
	}
	#endregion

	#region Client 
	public virtual void clientCollectGold(int buildingId)
	{

	}

	public virtual void clientCollectFood(int buildingId)
	{

	}
	#endregion

	#region Server 
	public virtual void serverCollectGold(int buildingId)
	{

	}

	public virtual void serverCollectFood(int buildingId)
	{

	}
	#endregion

	#region Unit in each BuildingPrefab
	#region Client
	/// <summary>
	/// Empty defaults; only overriding subclasses such as AcademyV2 give these behaviour.
	/// </summary>
	public virtual void clientUpgradeUnit(int unitTypeId)
	{

	}

	public virtual void clientBoostUnit(int unitTypeId)
	{

	}

	public virtual void clientInstantUnit(int unitTypeId)
	{

	}

	public virtual void clientCancelUnit(int unitTypeId)
	{

	}

	public virtual void clientFinishUpgradeUnit(int unitTypeId)
	{

	}

	public virtual void clientChangeUnit(int oldUnitId, int newUnitId)
	{

	}

	public virtual void clientReinforceUnit(int unitTypeId)
	{

	}
	#endregion

	#region Server 
	public virtual void serverUpgradeUnit(int unitTypeId)
	{

	}

	public virtual void serverBoostUnit(int unitTypeId)
	{

	}

	public virtual void serverInstantUnit(int unitTypeId)
	{

	}

	public virtual void serverCancelUnit(int unitTypeId)
	{

	}

	public virtual void serverFinishUpgradeUnit(int unitTypeId)
	{

	}

	public virtual void serverChangeUnit(int oldUnitId, int newUnitId, int buildingId)
	{

	}

	public virtual void serverReinforceUnit(int unitTypeId, int buildingId)
	{

	}

	public virtual void serverErrorFinishUpgradeUnitByCheatTime(int unitTypeId)
	{
		// Re-enters upgrading through serverUpgradeUnit, which in AcademyV2 reads QueueManager
		// rather than the argument.
		serverUpgradeUnit(unitTypeId);
	}
	#endregion
	#endregion

	#region Spell in each BuildingPrefab
	#region Client 
	public virtual void clientUpgradeSpell(int spellId)
	{

	}

	public virtual void clientBoostSpell(int spellId)
	{

	}

	public virtual void clientInstantSpell(int spellId)
	{

	}

	public virtual void clientCancelSpell(int spellId)
	{

	}

	public virtual void clientFinishUpgradeSpell(int spellId)
	{

	}
	#endregion

	#region Server 
	public virtual void serverUpgradeSpell(int spellId)
	{

	}

	public virtual void serverBoostSpell(int spellId)
	{

	}

	public virtual void serverInstantSpell(int spellId)
	{

	}

	public virtual void serverCancelSpell(int spellId)
	{

	}

	public virtual void serverFinishUpgradeSpell(int spellId)
	{

	}

	public virtual void serverErrorFinishUpgradeSpellByCheatTime(int spellId)
	{
		// Same recovery for spells, through serverUpgradeSpell.
		serverUpgradeSpell(spellId);
	}
	#endregion
	#endregion

	#region Hero in each BuildingPrefab
	#region Client 
	public virtual void clientUpgradeHero(int heroId, int itemID, int itemRare)
	{

	}

	public virtual void clientBoostHero()
	{

	}

	public virtual void clientInstantHero(int heroId, int itemID, int itemRare)
	{

	}

	public virtual void clientCancelHero()
	{

	}

	public virtual void clientFinishUpgradeHero(int heroId, int itemID, int itemRare)
	{

	}

	public virtual void clientChangeHero(int heroId, int altarId)
	{

	}
	#endregion

	#region Server 
	public virtual void serverUpgradeHero(int heroId, int itemID, int itemRare)
	{

	}

	public virtual void serverBoostHero(int heroId, int itemID, int itemRare)
	{

	}

	public virtual void serverInstantHero(int heroId, int itemID, int itemRare)
	{

	}

	public virtual void serverCancelHero()
	{

	}

	public virtual void serverFinishUpgradeHero(int heroId, int itemID, int itemRare)
	{

	}

	public virtual void serverErrorFinishUpgradeHeroByCheatTime(int heroId, int itemID, int itemRare)
	{
		// Same recovery for heroes, through serverUpgradeHero.
		serverUpgradeHero(heroId, itemID, itemRare);
	}

	public virtual void serverChangeHero(int newHeroId, int altarId)
	{
		
	}
	#endregion
	#endregion

	#region Rune in each BuildingPrefab
	#region Client 
	public virtual void clientSummonRune(int gemType, int buildingId)
	{

	}

	public virtual void clientBoostRune(int buildingId)
	{

	}

	public virtual void clientCancelRune(int buildingId)
	{

	}



	public virtual void clientDeployRune(int buildingId)
	{
		

	}

	public virtual void clientRemoveRune(int buildingId, string runeId)
	{

	}

	public virtual void clientReuseRune(int buildingId, string runeId)
	{

	}
	#endregion

	#region Server 
	public virtual void serverSummonRune(int buildingId)
	{

	}

	public virtual void serverBoostRune(int buildingId, int gemType, int runeType)
	{

	}

	public virtual void serverCancelRune(int buildingId)
	{

	}

	public virtual void serverDeployRune(int buildingId, int gemType, int runeType)
	{
		
	}

	public virtual void serverRemoveRune(int buildingId, string runeId)
	{

	}

	public virtual void serverReuseRune(int buildingId, string runeId, ISFSObject runeReuse)
	{

	}

	public virtual void serverErrorFinishSummonRuneByCheatTime(int buildingId)
	{
		// Same recovery for runes, through serverSummonRune.
		serverSummonRune(buildingId);
	}

	public virtual void serverUseRune(int buildingId)
	{
		
	}
	#endregion
	#endregion

	#region Gate

	public virtual void clientChangeGate(int oldGateId, int newGateId)
	{

	}

	public virtual void serverChangeGate(int oldGateId, int newGateId)
	{

	}
	#endregion

	#region Tower

	public virtual void clientChangeTower(int oldTowerId, int newTowerId)
	{

	}

	public virtual void serverChangeTower(int oldTowerId, int newTowerId)
	{

	}
	#endregion
}

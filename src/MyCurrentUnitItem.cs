/*
 * One icon with a count that works in two modes: setData(int) shows a fixed unit type whose count
 * it reads from UnitManager every frame, while setData(BaseReinforcement) tracks a reinforcement
 * queue. Update uses reinforcement mode whenever a queue is attached, otherwise unit mode when a
 * type is set. The panels read the isUse flag to decide whether to rescan or hide items.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyCurrentUnitItem : MonoBehaviour
{
	public Image head;
	public Text count;

	private int unitType;
	private BaseReinforcement baseReinforce;
	public bool isUse { get; private set; }


	public void setData(int unitType)
	{
		this.unitType = unitType;
		this.isUse = true;
		gameObject.SetActive(true);
		this.head.sprite = AtlasController.instance.hqUnlockAtlas.getHead(unitType);
	}

	//if not use, this status hide game object
	public void notUse()
	{
		// This only clears the flag. In unit mode the next Update hides the object, while in
		// reinforcement mode Update resets the flag from the queue.
		this.isUse = false;
	}

	void Update()
	{
		if (baseReinforce != null)
		{
			updateReinforceQue();
		}
		else if(unitType != 0)
		{
			updateCurrentUnit();
		}
	}

	void updateCurrentUnit()
	{
		if (isUse)
		{
			gameObject.SetActive(true);
			count.text = UnitManager.instance.getCurrentTotalUnitByUnitType(unitType).ToString();
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	//overload
	public void setData(BaseReinforcement baseReinforce)
	{
		this.count.text = string.Empty;
		this.baseReinforce = baseReinforce;
		gameObject.SetActive(true);
	}

	private void updateReinforceQue()
	{
		if (baseReinforce.queue.Count > 0)
		{
			isUse = true;
			//ID
			int unitTypeID;
			if (baseReinforce.currentReinforcement != null)
			{
				unitTypeID = baseReinforce.currentReinforcement.unitTypeId;
				this.head.sprite = AtlasController.instance.hqUnlockAtlas.getHead(baseReinforce.currentReinforcement.unitTypeId);
			}
			else
			{
				unitTypeID = baseReinforce.queue[0].unitTypeId;
			}
			this.head.sprite = AtlasController.instance.hqUnlockAtlas.getHead(unitTypeID);

			//count
			int numCount = 0;
			for (int index = 0; index < baseReinforce.queue.Count; index++)
			{
				if (baseReinforce.queue[index].unitTypeId == unitTypeID)
				{
					numCount++;
				}
				else
				{
					break;
				}
			}
			if (baseReinforce.currentReinforcement != null && baseReinforce.currentReinforcement.unitTypeId == unitTypeID)
			{
				numCount++;
			}
			this.count.text = numCount.ToString();
		}
		else
		{
			// An empty queue frees the item, which lets CurrentReinforcePanel scan for queues
			// again.
			isUse = false;
			gameObject.SetActive(false);
		}
	}
}

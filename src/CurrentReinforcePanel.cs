/*
 * Shows the reinforcement queues as a row of MyCurrentUnitItem children under content, reusing
 * existing children and instantiating the prefab when more are needed. Each frame, Update checks
 * whether any child is in use. Only when none is does it scan army types 1 to 4; if one has an
 * active queue, it fills one item per active queue and marks the rest unused. While items are in
 * use they refresh themselves, and the panel stops rescanning.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrentReinforcePanel : MonoBehaviour
{
	public Text info;

	[Header("Prefab + Parent Transform")]
	public GameObject prefab;
	public Transform content;

	void OnEnable()
	{
		info.text = new ChosenFormationForAttackLanguage().getText();
	}

	//get item child
	public MyCurrentUnitItem getItemByIndex(int index)
	{
		// A new prefab becomes the last child, so it matches index only when index equals
		// childCount; callers walk indexes upward from zero.
		if (index < content.childCount)
		{
			return content.GetChild(index).GetComponent<MyCurrentUnitItem>();
		}
		GameObject go = Instantiate(prefab);
		go.transform.SetParent(content, false);
		return go.GetComponent<MyCurrentUnitItem>();
	}

	//clean not use
	public void clean(int indexNotUseBegin)
	{
		if (content.childCount > indexNotUseBegin)
		{
			// Walks from the last child down; every index stays below childCount, so
			// getItemByIndex never instantiates here.
			for (int i = content.childCount - 1; i >= indexNotUseBegin; i--)
			{
				getItemByIndex(i).notUse();
			}
		}
	}

	void Update()
	{
		//case is using
		bool isUsing = this.isUsing();
		// The caption is visible only while at least one item is in use.
		info.gameObject.SetActive(isUsing);
		if (isUsing)
		{

		}
		//case no unit joined to reinforcement
		else
		{
			int index = 1;
			while (index <= 4)
			{
				BaseReinforcement br = ReinforcementController.instance.reinforceList.getReinforcementQueue((ArmyType)index);
				if (br.queue.Count > 0 && br.currentReinforcement != null)
				{
					showReinforce();
					break;
				}
				index++;
			}
		}
	}

	//check is using
	bool isUsing()
	{
		for (int index = 0; index < content.childCount; index++)
		{
			if (getItemByIndex(index).isUse)
			{
				return true;
			}
		}
		return false;
	}

	//set format
	void showReinforce()
	{
		//ID
		int index = 0;
		int numIndex = 1;
		while (numIndex <= 4)
		{
			BaseReinforcement br = ReinforcementController.instance.reinforceList.getReinforcementQueue((ArmyType)numIndex);
			if (br.queue.Count > 0 && br.currentReinforcement != null)
			{
				MyCurrentUnitItem item = getItemByIndex(index);
				index++;
				item.setData(br);
			}
			numIndex++;
		}
		// Example: if only army types 1 and 3 have a queue with a current reinforcement, items 0
		// and 1 get them and clean(2) flags children 2 onward as unused.
		clean(index);
	}
}

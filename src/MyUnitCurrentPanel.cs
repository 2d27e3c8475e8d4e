/*
 * On enable, lays out one MyCurrentUnitItem for each unit type listed by MyCurrentUnitController,
 * reusing children under content or instantiating the prefab. It then flags any extra children as
 * unused so their own Update hides them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MyUnitCurrentPanel : MonoBehaviour
{
	public Text info;

	[Header("Prefab + Parent Transform")]
	public GameObject prefab;
	public Transform content;

	void OnEnable()
	{
		info.text = new ChosenFormationForAttackLanguage().getText();

		List<int> unitTypes = MyCurrentUnitController.instance.unitTypes;
		for (int index = 0; index < unitTypes.Count; index++)
		{
			int unitType = unitTypes[index];
			MyCurrentUnitItem item = getItemByIndex(index);
			item.setData(unitType);
		}
		// Example: three unit types and five children leave children 3 and 4 flagged as unused.
		this.clean(unitTypes.Count);
	}

	//get item child
	public MyCurrentUnitItem getItemByIndex(int index)
	{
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
			for (int i = content.childCount - 1; i >= indexNotUseBegin; i--)
			{
				getItemByIndex(i).notUse();
			}
		}
	}
}

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One unit of the choose-troop dialog: choosing an unlocked unit puts it on the dialog's warship
/// or camp ("uchange"); the info button opens its stats and runes.
/// </summary>
public class TroopItem : MonoBehaviour
{
	public Text troopName;
	public Text troopLv;
	public Text unlockString;
	public Transform troopImage;
	public Button btnChoice;
	public Button btnInfo;
	public GameObject prefab_Info;
	public TroopDialog troopDialog;

	/// <summary> Runes picked in the info dialog, edited there in place. </summary>
	public List<string> listRuneId = new List<string>();

	private int unitType;

	public void loadData(int uType, int uLevel, bool isWarship, int bId, bool isLocked)
	{
		unitType = uType;
		troopName.text = UnitNameResolver.resolve(uType * 100).getText();
		troopLv.text = new LvLanguage().getText() + uLevel;
		UnitManager.InstantiateUnit(uType, "Blue", troopImage, true);
		btnChoice.interactable = !isLocked;
		unlockString.gameObject.SetActive(isLocked);
		if (!isLocked) {
			btnChoice.onClick.AddListener(() => onBtnChooseTroop(bId, UnitManager.getID(uType, uLevel)));
		}
		btnInfo.onClick.AddListener(() => onBtnInfoTroop(UnitManager.getID(uType, uLevel), isWarship ? RuneClass.Attack : RuneClass.Defense));
	}

	/// <summary> The change is sent only for a unit other than the one in use; the dialog closes either way. </summary>
	public void onBtnChooseTroop(int bId, int unitId)
	{
		SoundEffectController.spawn0(SoundType.Button);
		int oldUnitId = UnitManager.instance.getUsingUnitID(bId);
		if (UnitManager.getType(oldUnitId) != unitType) {
			GlobalService.changeUnit(bId, unitType);
			HomeSceneController.instance.clientChangeUnit(oldUnitId, unitId);
		}
		troopDialog.closeDialog(troopDialog.gameObject);
	}

	public void onBtnInfoTroop(int unitId, RuneClass runeClass)
	{
		SoundEffectController.spawn0(SoundType.Button);
		GameObject go = Instantiate(prefab_Info) as GameObject;
		new SetParentJob(go.transform, troopDialog.ParentPanel.transform, false, false).exe();
		go.transform.localScale = Vector3.one;
		TroopRuneDialog info = go.GetComponent<TroopRuneDialog>();
		info.troopItem = this;
		info.back.onClick.AddListener(() => Destroy(go));
		info.setData(unitId, runeClass);
	}
}

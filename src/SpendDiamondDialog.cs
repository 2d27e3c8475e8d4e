/*
 * Shows a spend-diamond confirmation panel whose text, icon and confirm action all come from an
 * adapter. static_Show loads and creates the prefab, parents it and hands it the adapter; Unity
 * then calls Start, which fills the panel through setData, so the adapter must be set before that
 * first frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpendDiamondDialog : BaseDialog {
	[HideInInspector]
	public float timeUpgrade;

	public Image iconMissing;
	public List<Sprite> spriteIcon;

	public Text resourceMissing;
	public Text diamondExchanged;

	public Text titleText;
	public Text noteText;

	public static SpendDiamondDialog ins;

	private BaseSpendDiamondDialogAdapter adapter;

	public SpendDiamondDialog() {
	}

	private HomeSceneController homeController {
		get {
			return HomeSceneController.instance;
		}
	}

	private void Awake() {
		// Holds the most recently awakened dialog; a later instance replaces it.
		ins = this;
	}

	private void Start() {
		setData();
	}

	public void clickOn(GameObject go) {
		if("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button2, false);
			base.closeDialog(base.gameObject);
		} else if("UpgradeButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button, false);
			// The adapter's action runs before the dialog closes; the close button skips it.
			adapter.onClick();
			base.closeDialog(base.gameObject);
		}
	}

	public void setData() {
		titleText.text = adapter.getTitle();
		noteText.text = adapter.getNote();
		// getIcon is an index into spriteIcon, so the default 0 shows the first sprite.
		iconMissing.sprite = spriteIcon[adapter.getIcon()];
		resourceMissing.text = adapter.getMissingResource();
		diamondExchanged.text = adapter.getDiamondCost();
	}

	public void setAdapter(BaseSpendDiamondDialogAdapter adapter) {
		this.adapter = adapter;
	}

	public static SpendDiamondDialog static_Show(BaseSpendDiamondDialogAdapter adapter, Transform parent) {
		string path = "Prefabs/Dialogs/BuildingInstantDialog/SpendDiamondPanel";
		GameObject prefab = Resources.Load<GameObject>(path);
		GameObject instance = Object.Instantiate(prefab);
		new SetParentJob(instance.transform, parent, false, false).exe();
		SpendDiamondDialog dialog = instance.GetComponent<SpendDiamondDialog>();
		dialog.setAdapter(adapter);

		return dialog;
	}
}

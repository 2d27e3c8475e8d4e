using UnityEngine;

/// <summary>
/// The shop: one tab panel per TypeShop, each a ShopDialogAdapter with its tab button. One dialog
/// at a time; show opens it on a tab.
/// </summary>
public class ShopDialog : BaseDialog
{
	public enum TypeShop { Diamond, Resource, Material, Shield, Reinforce, Builder }

	const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/ShopDialog";
	private static ShopDialog ins;

	public ShopDiamondDialog diamondPanel;
	public ShopResourceDialog resourcePanel;
	public ShopMaterialDialog materialPanel;
	public ShopShieldDialog shieldPanel;
	public ShopReinforceDialog reinforcePanel;
	public ShopBuilderDialog builderPanel;

	public ShopDialogAdapter currentPanel { get; private set; }

	/// <summary> In TypeShop order. </summary>
	ShopDialogAdapter[] panels {
		get { return new ShopDialogAdapter[] { diamondPanel, resourcePanel, materialPanel, shieldPanel, reinforcePanel, builderPanel }; }
	}

	public static ShopDialog getIns ()
	{
		if (ins == null) {
			ins = Instantiate (Resources.Load<GameObject> (PREFAB_PATH)).GetComponent<ShopDialog> ();
		}
		return ins;
	}

	void Start ()
	{
		foreach (ShopDialogAdapter panel in panels) {
			ShopDialogAdapter p = panel;
			p.myTabButton.onClick.AddListener (() => {
				SoundEffectController.spawn0 (SoundType.Button);
				showPanel (p);
			});
		}
	}

	public void show (Transform parent, TypeShop type)
	{
		new SetParentJob (transform, parent).exe ();
		gameObject.SetActive (true);
		showPanel (panels [(int)type]);
	}

	/// <summary>
	/// A panel loads its items the first time it is shown.
	/// </summary>
	void showPanel (ShopDialogAdapter panel)
	{
		foreach (ShopDialogAdapter p in panels) {
			if (p != panel) {
				p.hide ();
			}
		}
		panel.init ();
		panel.show ();
		currentPanel = panel;
	}

	public void closeDialog ()
	{
		closeDialog (gameObject);
	}

	public void clickOn (GameObject go)
	{
		if ("CloseButton".Equals (go.name)) {
			SoundEffectController.spawn0 (SoundType.Button2);
			closeDialog ();
		}
	}
}

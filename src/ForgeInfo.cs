using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the forge info dialog with the player's material stock. static_Show loads and instantiates
/// the dialog prefab, parents it, sets the adapter and then calls setData. onSetData writes the
/// heading, adds one icon-and-count item per material, and hides the right-hand text rows.
/// </summary>
public class ForgeInfo : BuildingInfo
{
	public ForgeInfo ()
	{
	}

	protected override void onSetData ()
	{
		go_RightMat.transform.Find("Text").GetComponent<Text>().text = new StockMaterialsInfo ().getText ();

		showForgeItem ();

		// Every go_RightText entry is deactivated, so that side of the dialog shows only the
		// material list.
		for (int i = 0; i < go_RightText.Count; i++)
			go_RightText [i].SetActive (false);
	}

	private void showForgeItem ()
	{
		// Counts are read from the materials object for the current user, keyed by the material
		// number as text.
		ISFSObject ar = UserController.getUserMaterials (SmartFoxConnection.getMe ());

		go_RightMat.SetActive (true);
		// One item is added per key, in HeroManager.defMaterials order. For example, key 3 gives
		// the sprite "Material3" and the count stored under "3".
		foreach (int key in HeroManager.defMaterials)
		{
			Sprite s = AtlasController.instance.materialAtlas.getSpriteByName ("Material" + key);
			// Concatenating with string.Empty turns the int count into its decimal text.
			string textMat = string.Empty + ar.GetInt (key.ToString ());
			pushMat (s, textMat);
		}
	}

	public void pushMat (Sprite icon, string textMat)
	{
		GameObject labelItem = GameObject.Instantiate<GameObject> (prefab_MatItem);

		// Each new item goes under go_MatParent. Nothing here removes items that are already
		// there.
		new SetParentJob (labelItem.transform, go_MatParent.transform, false, false).exe ();
		labelItem.transform.Find ("Icon").GetComponent<Image> ().sprite = icon;
		labelItem.transform.Find ("Text").GetComponent<Text> ().text = textMat;
	}

	public static ForgeInfo static_Show (BaseInfoDialogAdapter adapter, Transform parent)
	{
		// A Resources path, so the prefab must sit under a Resources folder at this location.
		string path = "Prefabs/Dialogs/BuildingInfoDialog/ForgeInfoDialog";
		GameObject g = Resources.Load<GameObject> (path);
		GameObject g1 = GameObject.Instantiate<GameObject> (g);

		new SetParentJob (g1.transform, parent, false, false).exe ();

		ForgeInfo info = g1.GetComponent<ForgeInfo> ();
		info.setAdapter (adapter);
		info.setData ();

		return info;
	}
}

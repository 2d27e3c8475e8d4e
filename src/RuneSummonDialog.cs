using UnityEngine;

/// <summary>
/// The summon dialog of a statue: one rune list per gem colour (red, green, purple, blue), of the
/// statue's rune class; one list is shown at a time.
/// </summary>
public class RuneSummonDialog : BaseDialog
{
	const string PREFAB_PATH = "Prefabs/Dialogs/RuneSummonDialog/RuneSummonDialog";
	public RuneFilterBinder[] runeFilterBinders;

	public static RuneSummonDialog static_show (Transform parent, int buildingId, int level, int runeColor)
	{
		GameObject go = Instantiate (Resources.Load<GameObject> (PREFAB_PATH));
		new SetParentJob (go.transform, parent).exe ();
		RuneSummonDialog dialog = go.GetComponent<RuneSummonDialog> ();
		foreach (RuneFilterBinder binder in dialog.runeFilterBinders) {
			binder.show ((BuildingId)buildingId);
		}
		dialog.showColor (runeColor);
		return dialog;
	}

	/// <summary>
	/// The lists are in RuneColor order, so colour 1 (red) is the first.
	/// </summary>
	void showColor (int runeColor)
	{
		for (int i = 0; i < runeFilterBinders.Length; i++) {
			runeFilterBinders [i].gameObject.SetActive (i + 1 == runeColor);
		}
	}

	/// <summary>
	/// The colour tabs are named after RuneColor ("Red", "Green", "Purple", "Blue").
	/// </summary>
	public void clickOn (GameObject go)
	{
		RuneColor runeColor;
		if ("CloseButton".Equals (go.name)) {
			SoundEffectController.spawn0 (SoundType.Button2);
			closeDialog (gameObject);
		} else if (System.Enum.TryParse (go.name, out runeColor)) {
			SoundEffectController.spawn0 (SoundType.Button);
			showColor ((int)runeColor);
		}
	}
}

/*
 * Shows a prefab dialog whose texts and button actions come from an adapter. static_Show
 * instantiates the prefab, parents it and sets the adapter. Unity runs Start later than
 * Instantiate, so setData then finds the adapter in place. A click on a child named OkButton or
 * CancelButton plays a sound, runs the adapter's action and then closes the dialog.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

public class TwoButtonDialog : BaseDialog
{
	/// <summary>
	/// Points to the most recently awakened dialog.
	/// </summary>
	public static TwoButtonDialog ins;

	private BaseTwoButtonDialogAdapter adapter;

	public Text title;

	public Text note;

	public Text okButton;

	public Text cancelButton;

	private void Awake()
	{
		ins = this;
	}

	private void Start()
	{
		setData();
	}

	private void setData()
	{
		name = adapter.getGameObjectName();

		title.text = adapter.getTitle();

		note.text = adapter.getNote();

		okButton.text = adapter.getOkButton();

		cancelButton.text = adapter.getCancelButton();
	}

	public void clickOn(GameObject go)
	{
		if ("OkButton".Equals(go.name))
		{
			SoundEffectController.spawn0(SoundType.Button2, false);

			adapter.onOkButton();

			closeDialog(this.gameObject);
		}else if("CancelButton".Equals(go.name))
		{
			SoundEffectController.spawn0(SoundType.Button2, false);

			adapter.onCancelButton();

			closeDialog(this.gameObject);
		}
	}

	public void setAdapter(BaseTwoButtonDialogAdapter adapter)
	{
		this.adapter = adapter;
	}

	public static TwoButtonDialog static_Show(BaseTwoButtonDialogAdapter adapter, Transform parent)
	{
		string prefabLink = "Prefabs/Dialogs/BuildingInstantDialog/TwoButtonDialog";

		GameObject dialogPrefab = Resources.Load<GameObject>(prefabLink);

		GameObject g = GameObject.Instantiate<GameObject>(dialogPrefab);

		new SetParentJob(g.transform, parent, false, false).exe();

		TwoButtonDialog d = g.GetComponent<TwoButtonDialog>();

		d.setAdapter(adapter);

		return d;
	}
}

/*
 * Unity dialog that asks the player to type a confirmation text and hands that text to an adapter.
 * static_Show loads and instantiates the prefab, parents it and sets the adapter. Unity runs Start
 * later, which fills the labels from the adapter, so setAdapter must be called before the dialog's
 * first frame. Button clicks are routed by the clicked object's name.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class InputConfirmDialog : BaseDialog
{
		private BaseInpuConfirmDialogAdapter adapter;
		public Text title;
		public Text note;
		public Text okButton;
		public Text inputNote;
		public InputField inputText;
		public Text enter_textText;

		void Start ()
		{
				title.text = adapter.getTitle ();
				note.text = adapter.getNote ();
				okButton.text = adapter.getOkButton ();
				inputNote.text = adapter.getNoteInput ();
				enter_textText.text = new EnterTextLanguage ().getText ();
		}

		public void clickOn (GameObject go)
		{
				// Routing compares the exact object names from the prefab, so renaming a button
				// there silently disables its branch.
				if ("ConfirmlButton".Equals (go.name)) {
						SoundEffectController.spawn0 (SoundType.Button2, false);
						string text = inputText.text;
						// The field is cleared before the adapter runs, so a wrong entry has to be
						// retyped from scratch.
						inputText.text = string.Empty;
						// The dialog passes itself so the adapter can close it; a wrong entry
						// leaves it open.
						adapter.onOkButton (text, this);
				} else if ("CloseButton".Equals (go.name)) {
						// The close button destroys the whole dialog object without calling the
						// adapter.
						Destroy (this.gameObject);
				}


		}

		public void setAdapter (BaseInpuConfirmDialogAdapter adapter)
		{
				this.adapter = adapter;
		}

		public static InputConfirmDialog static_Show (BaseInpuConfirmDialogAdapter adapter, Transform parent)
		{
				string path = "Prefabs/Dialogs/BuildingInstantDialog/ConfirmDialog";
				GameObject dialog_prefab = Resources.Load<GameObject> (path);
				GameObject dialog = (GameObject)	UnityEngine.Object.Instantiate (dialog_prefab);
				new SetParentJob (dialog.transform, parent, false, false).exe ();
				InputConfirmDialog backDialog = dialog.GetComponent<InputConfirmDialog> ();
				backDialog.setAdapter (adapter);
				return backDialog;
		}
}

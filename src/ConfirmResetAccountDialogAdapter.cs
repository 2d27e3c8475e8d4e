/*
 * Drives the typed-confirmation dialog for resetting the account. The player must type their own
 * player tag, which the input note displays. A match sends a reset_account request carrying that
 * tag; any other text shows a wrong-text notice, and the dialog stays open.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class ConfirmResetAccountDialogAdapter:BaseInpuConfirmDialogAdapter
{
		public override string getTitle ()
		{
				return new ResetAccountLanguage ().getText ();
		}

		public override string getNote ()
		{
				return " Are you really sure to reset your account? Please attention that All information will be lost and you cannot recover data.";
		}

		public override string getNoteInput ()
		{
				return new NoteInputDialogLanguage (SmartFoxConnection.playerTag).getText ();
		}

		public override string getOkButton ()
		{
				return new ResetLanguage ().getText ();
		}

		public override void onOkButton (string text, BaseDialog go)
		{
				// string.Equals compares exactly and case-sensitively, so the typed text must
				// match the tag character for character.
				if (SmartFoxConnection.playerTag.Equals (text)) {
						ISFSObject data = Sfs2X.Entities.Data.SFSObject.NewInstance ();
						data.PutUtfString ("verify_code", text);
						SmartFoxConnection.send ("reset_account", data, null);
				} else {
						new WrongTextNotifycationAdapter ().show ();
				}

		}
}

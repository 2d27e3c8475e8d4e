/*
 * Typed confirmation shown before switching to an account found through a game service. The note
 * shows the other kingdom's nickname and castle level, and the player must type the fixed confirm
 * string. A match clears the login type and the stored user data, shows the splash scene and
 * closes the dialog; any other text shows a wrong-text notice.
 */
using Sfs2X.Entities.Data;

public class PlayWithGameServiceDialogAdapter :BaseInpuConfirmDialogAdapter
{
		private string nickName;
		private int castleLv;
		private string confirm="192016";

		public PlayWithGameServiceDialogAdapter (string nickName, int castleLv)
		{
				this.nickName = nickName;
				this.castleLv = castleLv;
		}

		public override string getTitle ()
		{
				return new GameCenterAlertLanguage ().getText ();
		}

		public override string getNote ()
		{

				return new NoteLoginWithOtherGameServiceLanguage (nickName, castleLv).getText ();
		}

		public override string getNoteInput ()
		{

				// The same confirm value feeds both the displayed instruction and the check in
				// onOkButton, so changing it keeps the two in step.
				return new NoteInputDialogLanguage (confirm).getText ();
		}

		public override string getOkButton ()
		{
				return new OkLanguage ().getText ();
		}

		public override void onOkButton (string text, BaseDialog go)
		{

				if (confirm.Equals (text)) {
						RuntimeCenterData.loginType = string.Empty;
						PreferenceManager.clearOldUserData ();
						ScreenManager.ShowSplashScene ();
						// The dialog closes only on the matching branch, after the account data
						// has been cleared.
						go.closeDialog (go.gameObject);
				} else {

						new WrongTextNotifycationAdapter ().show ();
				}

		}
}

/*
 * Notice dialog saying the clan war is unavailable. It has a fixed English title and body, a
 * localized OK button whose click does nothing, and both icons hidden.
 */
using UnityEngine;

public class ClanWarClosedAdapter: BaseInstantDialogAdapter
{

		public override string getTitle ()
		{
				return "Clan war";
		}

		public override string getInfo ()
		{
				return "The Clan War is maintaining.\nWe will come back in one week.\nThank you!";
		}

		public override string getButtonText ()
		{
				return new OkLanguage ().getText ();
		}

		public override void onClickedButton ()
		{
				
		}

		public override bool hideIconButton ()
		{
				return true;
		}

		public override bool hideIconCancel ()
		{
				return true;
		}
}

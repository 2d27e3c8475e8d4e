/*
 * Default adapter for the typed-confirmation dialog: every text getter returns an empty string and
 * the OK handler does nothing, so a subclass overrides only what its dialog needs.
 */
using UnityEngine;

public class BaseInpuConfirmDialogAdapter 
{
		public virtual void onOkButton (string text,BaseDialog go)
		{

		}

		public virtual string getNoteInput ()
		{
				return string.Empty;
		}

		public virtual string getOkButton ()
		{
				return string.Empty;
		}

		public virtual string getNote ()
		{
				return string.Empty;
		}

		public virtual string getTitle ()
		{
				return string.Empty;
		}

}

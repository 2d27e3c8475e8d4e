/*
 * Default adapter for the instant-style confirmation dialogs. The text getters return empty
 * strings, getIcon returns null, both hide flags return false and the callbacks do nothing, so
 * each subclass overrides only the parts its dialog shows.
 */
using UnityEngine;

public class BaseInstantDialogAdapter:System.Object
{
		public GameObject button;

		public virtual string getTitle ()
		{
				return string.Empty;
		}

		public virtual string getInfo ()
		{
				return string.Empty;
		}

		public virtual string getButtonText ()
		{
				return string.Empty;
		}

		public virtual void onClickedButton ()
		{
				
		}

		public virtual string getCancel ()
		{
				return string.Empty;
		}

		public virtual Sprite getIcon ()
		{
				return null;
		}

		public virtual bool hideIconButton ()
		{
				return false;
		}

		public virtual bool hideIconCancel ()
		{
				return false;
		}

		public virtual void callbackAfterLoaded ()
		{
		}

		public virtual void disableBoost ()
		{
				
		}

}

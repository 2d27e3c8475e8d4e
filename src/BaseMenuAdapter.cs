using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Supplies the floating menu over a selected building (MenuSelectedBuilding): four button slots
/// (null leaves a slot empty), a text under each button, and what a click does.
/// </summary>
public class BaseMenuAdapter
{
	/// <summary>
	/// The loaded buttons by slot, set by the menu before callbackAfterLoaded.
	/// </summary>
	public List<GameObject> buttons;

	/// <summary>
	/// Raised with true when the menu opens and false when it closes.
	/// </summary>
	public UnityEvent<bool> onFloatingMenuEvent = new UnityEvent<bool>();

	public virtual string[] getButtonList()
	{
		return new string[] { null, null, null, null };
	}

	public virtual string getText(string buttonType)
	{
		return string.Empty;
	}

	public virtual void onClickedOn(string buttonType)
	{
	}

	public virtual string getTitleText()
	{
		return string.Empty;
	}

	public virtual string getSubTitleText()
	{
		return string.Empty;
	}

	public virtual int getShowType()
	{
		return 0;
	}

	public virtual void callbackAfterLoaded()
	{
	}
}

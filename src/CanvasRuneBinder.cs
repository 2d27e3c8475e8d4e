/*
 * Fills a rune detail panel from either an owned rune (sfsRune) or a rune definition (mRune). Both
 * setters write the same optional widgets, so a prefab can wire any subset of them. They differ in
 * three places: the image binder's expired flag, the value put into the localized description, and
 * whether the time text is a countdown or a fixed duration.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class CanvasRuneBinder : MonoBehaviour
{
	[SerializeField]
	private RuneImageBinder runeImageBinder;

	[SerializeField]
	private Text runeNameText;

	[SerializeField]
	private Text gemCostText;

	[SerializeField]
	private GemImageBinder gemImageBinder;

	[SerializeField]
	private Text runeDescriptionText;

	[SerializeField]
	private Text runeUnitSupportText;

	[SerializeField]
	private Text runeExpireTimeText;

	public SFSRune sfsRune
	{
		set
		{
			// Each widget block has its own null guard, so an unassigned reference only leaves
			// that part of the panel unchanged.
			if (runeImageBinder != null)
			{
				runeImageBinder.mRune = value.mRune;
				runeImageBinder.isExpire = value.isExpire;
			}
			if (runeNameText != null)
			{
				runeNameText.text = value.mRune.runeName;
			}
			if (gemCostText != null)
			{
				gemCostText.text = value.mRune.gemCost.ToString();
			}
			if (gemImageBinder != null)
			{
				gemImageBinder.gemType = value.mRune.gemType;
			}
			if (runeDescriptionText != null)
			{
				BaseLanguageAdapter baseLanguageAdapter = RuneDesResolver.resolve(value.runeType);
				if (baseLanguageAdapter != null)
				{
					// Fury or elite runes feed the fractional runePercent into the description
					// format; all others use runePercentInt.
					bool furyOrElite = value.mRune.containsFury || value.mRune.containsElite;
					runeDescriptionText.text = string.Format(baseLanguageAdapter.getText(), furyOrElite ? value.runePercent : value.runePercentInt);
				}
				else
				{
					runeDescriptionText.text = string.Empty;
				}
			}
			if (runeUnitSupportText != null)
			{
				runeUnitSupportText.text = RuneInfoResolver.resolve(value.runeType);
			}
			if (runeExpireTimeText != null)
			{
				// Remaining time is expiry minus the current clock: expireTime 90000 against a
				// clock of 30000 formats 60000, while zero or less shows the literal Expire.
				long remainTime = value.expireTime - GameUtils.getCurrentTimeJava();
				if (remainTime > 0)
				{
					runeExpireTimeText.text = GameUtils.formatDateTimeWithMilis(remainTime);
				}
				else
				{
					runeExpireTimeText.text = "Expire";
				}
			}
		}
	}

	public MRune mRune
	{
		set
		{
			if (runeImageBinder != null)
			{
				runeImageBinder.mRune = value;
				runeImageBinder.isExpire = false;
			}
			if (runeNameText != null)
			{
				runeNameText.text = value.runeName;
			}
			if (gemCostText != null)
			{
				gemCostText.text = value.gemCost.ToString();
			}
			if (gemImageBinder != null)
			{
				gemImageBinder.gemType = value.gemType;
			}
			if (runeDescriptionText != null)
			{
				BaseLanguageAdapter baseLanguageAdapter = RuneDesResolver.resolve(value.runeType);
				if (baseLanguageAdapter != null)
				{
					// A definition has no rolled value, so the description shows its range
					// instead: runeValueRange {5, 10} becomes "(5 - 10)". The array needs at least
					// two entries.
					string arg = $"({value.runeValueRange[0]} - {value.runeValueRange[1]})";
					runeDescriptionText.text = string.Format(baseLanguageAdapter.getText(), arg);
				}
				else
				{
					runeDescriptionText.text = string.Empty;
				}
			}
			if (runeUnitSupportText != null)
			{
				runeUnitSupportText.text = RuneInfoResolver.resolve(value.runeType);
			}
			if (runeExpireTimeText != null)
			{
				runeExpireTimeText.text = GameUtils.formatDateTimeWithMilis(value.liveTime);
			}
		}
	}
}

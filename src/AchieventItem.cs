/*
 * Fills one achievement row from a server record. setData stores the id and the owning
 * Achievements, setData4Dialog combines the record's tier, progress and reward value with the
 * static definition in RuntimeCenterData.ACHIEVEMENT, and show picks the layout. Tiers 0 to 2 show
 * progress toward the current tier's goal, and tier 3 shows the completed state. A positive reward
 * value shows the claim button, and claimReward sends the claim and switches the row to its
 * claimed look.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class AchieventItem : MonoBehaviour
{
	private string desc = string.Empty;

	public Text missionText;

	public Text nameAchievementText;

	public Text progressText;

	public Text rewardText;

	public Text ProgressTitleText;

	public Text rewardTitleText;

	public Text claimTitleText;

	[Header("Star Image")]
	public Image[] stars = new Image[3];

	public Image iconDiamond;

	public Slider slider;

	[Header("Sprite Star")]
	public Sprite starLight;

	public Sprite starDark;

	public Button rewardButton;

	public Image iconDiamondReward;

	private int currentValue;

	private int diamond;

	private int index;

	private string id = string.Empty;

	private int idIndex = -1;

	private int starNo;

	private int idLanguage;

	private int totalValue;

	private int reward;

	private ISFSObject myAchievementObject = new SFSObject();

	[HideInInspector]
	public Achievements controller;

	/// <summary>
	/// The order matters: show reads every field that setData4Dialog fills, and setData4Dialog
	/// needs id to look up the definition.
	/// </summary>
	public void setData(string id, Achievements controller, ISFSObject dataServer)
	{
		this.id = id;
		this.controller = controller;
		setData4Dialog(dataServer);
		show();
	}

	/// <summary>
	/// aindex is the current tier and indexes the desc, complete and reward arrays of the static
	/// definition; the finished tier 3 reads the last tier's entries.
	/// </summary>
	private void setData4Dialog(ISFSObject dataServer)
	{
		currentValue = dataServer.GetInt("currenttotal");
		index = dataServer.GetInt("aindex");
		diamond = dataServer.GetInt("reward");
		starNo = index;
		idIndex = dataServer.GetInt("aindex");
		myAchievementObject = RuntimeCenterData.ACHIEVEMENT.GetSFSObject(id);
		idLanguage = myAchievementObject.GetInt("id");
		// Clamps the tier to the last array slot, so index 3 (finished) reads entry 2 instead of
		// going past a three-entry array.
		int tier = Mathf.Min(index, 3 - 1);
		desc = myAchievementObject.GetUtfStringArray("desc")[tier];
		totalValue = myAchievementObject.GetIntArray("complete")[tier];
		reward = myAchievementObject.GetIntArray("reward")[tier];
	}

	private void show()
	{
		showTitleName();
		showContent();
		// diamond comes from the server record's reward field. A positive value offers the claim
		// button; zero hides it and shows the earned stars instead.
		if (diamond > 0)
		{
			showRewardButton();
		}
		else
		{
			hideRewardButton();
		}
	}

	private void showTitleName()
	{
		BaseLanguageAdapter baseLanguageAdapter = AchievementTitleResolver.resolve(idLanguage);
		if (baseLanguageAdapter != null)
		{
			nameAchievementText.text = baseLanguageAdapter.getText();
		}
	}

	private void showContent()
	{
		if (index < 3)
		{
			showAchievementCompleting();
		}
		else
		{
			showCompleteAchievemet();
		}
	}

	private void showRewardButton()
	{
		claimTitleText.text = new ClaimLanguage().getText();
		// Without a reward array in the definition, the button is left as it was and no stars are
		// lit.
		if (!myAchievementObject.IsNull("reward"))
		{
			rewardButton.gameObject.SetActive(true);
			iconDiamond.gameObject.SetActive(true);
			int[] intArray = myAchievementObject.GetIntArray("reward");
			int rewardSum = 0;
			// Sums reward entries downward from the tier below the current one; when the running
			// total equals the pending diamonds, lights the stars below that tier. Example:
			// rewards {5,10,20}, index 2, diamond 10: tier=1 gives 10, which matches, so
			// showStar(0) lights none.
			for (int tier = index - 1; tier >= 0; tier--)
			{
				rewardSum += intArray[tier];
				if (diamond == rewardSum)
				{
					showStar(tier - 1);
				}
			}
		}
	}

	private void hideRewardButton()
	{
		// Lights stars 0 to starNo-1, one per finished tier. starNo 3 lights nothing here, because
		// showCompleteAchievemet has already lit all three.
		showStar(starNo);
		rewardButton.gameObject.SetActive(false);
	}

	private void showAchievementCompleting()
	{
		// The localized text id is the definition id plus the tier, e.g. 40 + 1 = 41; the static
		// desc is the fallback.
		BaseLanguageAdapter baseLanguageAdapter = AchievementDesResolver.resolve(idLanguage + idIndex);
		if (baseLanguageAdapter != null)
		{
			missionText.text = baseLanguageAdapter.getText();
		}
		else
		{
			missionText.text = desc;
		}
		ProgressTitleText.text = new ProgressLanguage().getText();
		rewardTitleText.text = new RewardLanguage().getText();
		progressText.text = string.Concat(currentValue, "/", totalValue);
		rewardText.text = reward.ToString();
		// Fraction of the goal, e.g. 3 of 10 gives 0.3.
		slider.value = (float)currentValue / (float)totalValue;
	}

	private void showCompleteAchievemet()
	{
		for (int i = 0; i < 3; i++)
		{
			stars[i].sprite = starLight;
		}
		ProgressTitleText.gameObject.SetActive(false);
		rewardTitleText.gameObject.SetActive(false);
		progressText.gameObject.SetActive(false);
		rewardText.gameObject.SetActive(false);
		missionText.text = new AchievementCompletedLanguage().getText();
		iconDiamond.gameObject.SetActive(false);
		iconDiamondReward.gameObject.SetActive(false);
		slider.gameObject.SetActive(false);
	}

	/// <summary>
	/// Lights the first index stars. Values above 2 are ignored, which leaves the all-stars case to
	/// showCompleteAchievemet.
	/// </summary>
	private void showStar(int index)
	{
		if (index <= 2)
		{
			for (int i = 0; i < index; i++)
			{
				stars[i].sprite = starLight;
			}
		}
	}

	public void claimReward()
	{
		SoundEffectController.getIns().spawn(SoundType.Coin_Spawn, false, false);
		// Registers the button with the controller's listAchievement before the request goes out.
		// id must be a numeric string or int.Parse throws.
		controller.listAchievement.Add(rewardButton.gameObject);
		GlobalService.receiveAchievementReward(int.Parse(id));
		showStar(starNo);
		rewardButton.gameObject.SetActive(false);
	}
}

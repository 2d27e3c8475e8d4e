/*
 * Renders one inbox mail row in a table view. setData reads the server object's timestamp,
 * optional reward and description code, spawns an icon for each positive reward amount, and sets
 * the age text and alternating background. click refuses collection when the food reward would
 * exceed the food quota. Otherwise it asks GlobalService to receive the reward, disables the
 * button and plays fly animations from the collect transform. The reward and time stored by
 * setData are the state that click and showFly read.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MailPersonalItem : Tacticsoft.TableViewCell
{
    [Header("Sprite Reward")]
	public Sprite coin;
	public Sprite bread;
	public Sprite powerstone;
	public Sprite diamond;
	public Sprite ticket;
	public Sprite scroll;
	public Sprite chest;
	public Sprite holygrail;

	[Header("Game Object")]
	public GameObject itemPanel;
	public GameObject contentReward;
	public Button btnCollect;
	public Transform collect;

	public Text text_collect;
	public Text text_desc;
	public Text text_time;
	public Image bg;

	/// <summary>
	/// setData sets this to the mail's reward object or to an empty SFSObject, so after setData,
	/// click and showFly can query it without a null check.
	/// </summary>
	public ISFSObject reward;
	[SerializeField]
	private int row;
	/// <summary>
	/// Mail timestamp from up_time; it drives the age text and is the argument passed to
	/// GlobalService.receiveInboxReward.
	/// </summary>
	private	long time;

	public List<GameObject> listgo_reward = new List<GameObject>();


	//get data
	public void setData(ISFSObject data,int row)
	{
		this.row = row;
		time = data.GetLong("up_time");
		
		//reward
		if (data.ContainsKey("reward"))
		{
			reward = data.GetSFSObject("reward");
			// Old icons are destroyed before new ones are spawned, because table cells are reused
			// for different rows.
			clearReward();
			spawnRewards();
		}
		else
		{
			reward = new SFSObject();
		}

		//desc	
		int desc = data.GetInt ("desc");
		string showDesc = string.Empty;
		// Only description code 1 has text; any other code leaves the description empty.
		if (desc == 1)
		{
			showDesc = new DescSingleArenaLanguage().getText();
		}
		text_desc.text = showDesc;	
		showTime(time);

		//background
		if (row % 2 == 1)
		{
			bg.enabled = false;
		}
		else
		{
			bg.enabled = true;
		}
	}

	//show time of mail
	void showTime(long time)
	{
		//receive
		float m_currentTime = (GameUtils.getCurrentTimeJava() - time) / 1000;

		// The difference is divided by 1000 in long arithmetic before it becomes a float, so the
		// remainder is dropped (90500 becomes 90); zero or a future timestamp reads as "just now".
		if(m_currentTime <= 0)
		{
			text_time.text = "just now";
		}
		else
		{
			text_time.text = GameUtils.formatDateTime(m_currentTime) + " ago";
		}
	}

	//spawn
	private void spawnRewards()
	{
		// Icons are added in a fixed order (gold, food, diamond, powerstone, ticket, scroll), and
		// the keys are the ResourceType names as strings.
		if (reward.ContainsKey(ResourceType.gold.ToString()))
		{
			spawnReward(coin, reward.GetInt(ResourceType.gold.ToString()));
		}
		if (reward.ContainsKey(ResourceType.food.ToString()))
		{
			spawnReward(bread, reward.GetInt(ResourceType.food.ToString()));
		}
		if (reward.ContainsKey(ResourceType.diamond.ToString()))
		{
			spawnReward(diamond, reward.GetInt(ResourceType.diamond.ToString()));
		}
		if (reward.ContainsKey(ResourceType.powerstone.ToString()))
		{
			spawnReward(powerstone, reward.GetInt(ResourceType.powerstone.ToString()));
		}
		if (reward.ContainsKey(ResourceType.ticket.ToString()))
		{
			spawnReward(ticket, reward.GetInt(ResourceType.ticket.ToString()));
		}
		if (reward.ContainsKey(ResourceType.scroll.ToString()))
		{
			spawnReward(scroll, reward.GetInt(ResourceType.scroll.ToString()));
		}
		

	}


	private void clearReward()
	{
		for(int i = 0 ;i < listgo_reward.Count ;i++)
		{
			Destroy(listgo_reward[i]);
		}
		listgo_reward.Clear();
	}

	private void spawnReward(Sprite icon, int value)
	{
		// A zero or negative amount spawns nothing and only logs an error.
		if (value > 0)
		{
			GameObject go = Instantiate(itemPanel);
			new SetParentJob(go.transform, contentReward.transform).exe();
			listgo_reward.Add(go);
			go.GetComponent<Image>().sprite = icon;
			go.transform.localScale = Vector3.one;

			//text
			go.transform.Find("Count").GetComponent<Text>().gameObject.SetActive(false);
			Text count = go.transform.Find("Count4Inbox").GetComponent<Text>();
			count.gameObject.SetActive(true);
			count.text = GameUtils.formatNumber(value);
		}
		else
		{
			Debug.LogErrorFormat("Spawn reward with value = {0}.", value);
		}
	}

	//on button collect
	public void click()
	{
		// Example: with a quota of 1000 and current food of 900, a reward of 200 gives 1100, which
		// is over 1000, so the storage-full notice shows and nothing is collected; a reward of 100
		// gives exactly 1000 and is allowed.
		bool isFoodOverQuota = false;
		if (reward.ContainsKey(ResourceType.food.ToString()))
		{
			int quota = UserController.getUserFoodQuota(SmartFoxConnection.getMe());
			int currentValue = UserController.getUserFood(SmartFoxConnection.getMe());
			int addValue = reward.GetInt(ResourceType.food.ToString());

			int newValue = currentValue + addValue;
			isFoodOverQuota = newValue > quota ? true : false;
		}

		if (isFoodOverQuota)
		{
			new FoodStorageFullNotificationAdapter().show();
		}
		else
		{
			// The mail's timestamp identifies the reward to GlobalService; disabling the button
			// afterwards blocks further clicks on this cell.
			GlobalService.receiveInboxReward(time);
			btnCollect.interactable = false;
			text_collect.text = new ReclaimLanguage().getText();
			showFly(collect.position, collect);
		}
	}

	/// <summary>
	/// Only gold, food, diamond and powerstone get a flying animation; ticket and scroll rewards
	/// are collected without one.
	/// </summary>
	private void showFly(Vector3 fromPosition, Transform fromTransform)
	{
		if (reward.ContainsKey(ResourceType.gold.ToString()))
		{
			HomeSceneController.instance.showFlyableGold(reward.GetInt(ResourceType.gold.ToString()), fromPosition, fromTransform, true);
		}
		if (reward.ContainsKey(ResourceType.food.ToString()))
		{
			HomeSceneController.instance.showFlyableFood(reward.GetInt(ResourceType.food.ToString()), fromPosition, fromTransform, true);
		}
		if (reward.ContainsKey(ResourceType.diamond.ToString()))
		{
			HomeSceneController.instance.showFlyableDiamond(reward.GetInt(ResourceType.diamond.ToString()), fromPosition, fromTransform, true);
		}
		if (reward.ContainsKey(ResourceType.powerstone.ToString()))
		{
			HomeSceneController.instance.showFlyablePowerStone(reward.GetInt(ResourceType.powerstone.ToString()), fromPosition, fromTransform, true);
		}
	}
}

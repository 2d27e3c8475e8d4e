/*
 * Builds a tower info panel from a server object that holds a building id and level. The pair
 * picks a row in the tower table, and the player's active defense runes add a bonus to ranged
 * attack. Each positive stat becomes a cloned info row under the parent object, with a label, a
 * sprite picked by index from spriteType, and a number. The id then chooses the description and
 * title texts and which prefab is cloned into the tower image slot.
 */
using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class TowerInfoDialog : MonoBehaviour
{
	public Button btnBack;

	[Header("Right Info")]
	public GameObject infoPanel;

	public GameObject parent;

	public Sprite[] spriteType;

	public GameObject go_bonusNote;

	public GameObject go_TowerImage;

	[Header("Top N Left Info")]
	public Text text_TowerName;

	public List<GameObject> prefab_TowerItem;

	[Header("Bottom Info")]
	public Text text_TowerDes;

	[SerializeField]
	public TowerItem towerItem;

	private void OnEnable()
	{
		// The bonus note starts hidden each time the dialog is enabled.
		go_bonusNote.SetActive(false);
	}

	public void setData(ISFSObject o)
	{
		int buildingId = o.GetInt("bi");
		int buildingLevel = o.GetInt("bl");
		// Id and level combine into the tower table key, looked up as a string: id 62 at level 5
		// gives "6205". Keys stay distinct only while levels are below 100.
		int towerKey = buildingId * 100 + buildingLevel;
		ISFSObject towerData = RuntimeCenterData.TOWER.GetSFSObject(string.Empty + towerKey);
		int hp = towerData.GetInt("hp");
		int armor = towerData.GetInt("armor");
		int rangedAtk = towerData.GetInt("ranged_atk");
		int meleeAtk = towerData.GetInt("melee_atk");
		float radius = GameUtils.getFloat(towerData, "radius");
		int count = towerData.GetInt("num");
		float rangedBonus = 0f;
		ISFSObject myDefenseRunes = RuntimeCenterData.myDefenseRunes;
		string[] runeKeys = myDefenseRunes.GetKeys();
		ISFSObject rune = null;
		// Sums the ranged bonus over the player's defense runes that have not expired by server
		// time and whose rune definition, found by its type, lists this building id in unit_type.
		// Each such rune adds rangedAtk times its ranged_atk_percent, e.g. rangedAtk 40 with two
		// matching runes at 0.1 gives 8.
		for (int i = 0; i < runeKeys.Length; i++)
		{
			rune = myDefenseRunes.GetSFSObject(runeKeys[i]);
			long expireTime = rune.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG);
			if (expireTime > SmartFoxConnection.serverTime)
			{
				int runeType = rune.GetInt(GameDefine.Rune.R_TYPE_INT);
				rune = RuntimeCenterData.RUNE_LIST.GetSFSObject(string.Empty + runeType);
				if (rune.GetIntArray("unit_type").Contains(buildingId))
				{
					// rune now holds the rune definition, so the player's own rune is fetched
					// again by key to get its percent stats.
					rune = RuneManager.getPercentStatsFromRunes(myDefenseRunes.GetSFSObject(runeKeys[i]));
					rangedBonus += (float)rangedAtk * rune.GetFloat("ranged_atk_percent");
				}
			}
		}
		if (hp > 0)
		{
			string healthText = "Health";
			// A three-argument call with an int stat binds to the float overload through implicit
			// conversion, so these rows carry no bonus text.
			SetInfoItem(healthText, 0, hp);
		}
		if (armor > 0)
		{
			string armorText = "Physics Armor";
			if (towerData.GetInt("type") == 1)
			{
				armorText = "Magic Armor";
				SetInfoItem(armorText, 1, armor);
			}
			else
			{
				SetInfoItem(armorText, 2, armor);
			}
		}
		if (rangedAtk > 0)
		{
			string rangedText = new PhysicRangedATKInfo().getText();
			if (towerData.GetInt("type") == 1)
			{
				// Magic towers with id 64 get the pure damage label; other magic towers get the
				// magic ranged label.
				if (buildingId == 64)
				{
					rangedText = new PureDamageATKInfo().getText();
					SetInfoItem(rangedText, 7, rangedAtk, rangedBonus);
				}
				else
				{
					rangedText = new MagicRangeATKInfo().getText();
					SetInfoItem(rangedText, 3, rangedAtk, rangedBonus);
				}
			}
			else
			{
				SetInfoItem(rangedText, 4, rangedAtk, rangedBonus);
			}
		}
		if (meleeAtk > 0)
		{
			string meleeText = new PhysicMeleeATKInfo().getText();
			if (towerData.GetInt("type") == 1)
			{
				meleeText = new PhysicMeleeATKInfo().getText();
				SetInfoItem(meleeText, 5, meleeAtk);
			}
			else
			{
				SetInfoItem(meleeText, 6, meleeAtk);
			}
		}
		// Only ids 61, 62 and 63 get an extra row: radius for 61, and the num count for 62 and 63.
		switch (buildingId)
		{
		case 61:
			if (radius > 0f)
			{
				string rangeText = new EffectRangeInfo().getText();
				SetInfoItem(rangeText, 4, radius);
			}
			break;
		case 62:
			if (count > 0)
			{
				string strikeText = new StrikePerRoundInfo().getText();
				SetInfoItem(strikeText, 3, count);
			}
			break;
		case 63:
			if (count > 0)
			{
				string shardsText = new TotalIceShardsInfo().getText();
				SetInfoItem(shardsText, 3, count);
			}
			break;
		}
		// Any id other than 61, 62 or 63 falls through to the fire tower texts.
		if (buildingId == 61)
		{
			text_TowerDes.text = new NoteCannonTowerInfo().getText();
			text_TowerName.text = new TitleCannonTowerDataInfo(buildingLevel).getText();
		}
		else if (buildingId == 62)
		{
			text_TowerDes.text = new NoteThunderTowerInfo().getText();
			text_TowerName.text = new TitleThunderTowerDataInfo(buildingLevel).getText();
		}
		else if (buildingId == 63)
		{
			text_TowerDes.text = new NoteIceTowerInfo().getText();
			text_TowerName.text = new TitleIceTowerDataInfo(buildingLevel).getText();
		}
		else
		{
			text_TowerDes.text = new NoteFireTowerInfo().getText();
			text_TowerName.text = new TitleFireTowerDataInfo(buildingLevel).getText();
		}
		// The prefab is chosen by the id's last digit minus one, so 63 gives index 2, and the list
		// order must follow the ids.
		int index = buildingId % 10 - 1;
		GameObject gameObject = Object.Instantiate(prefab_TowerItem[index]);
		// Scale and local position are reset after parenting so the clone sits at the slot's
		// origin at unit scale.
		new SetParentJob(gameObject.transform, go_TowerImage.transform, false, false).exe();
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localPosition = Vector3.zero;
	}

	private void setData2Text(Text component, int size, int bonus)
	{
		if (bonus == 0)
		{
			component.text = $"{size}";
			return;
		}
		component.text = $"{size} <color=#5C9CECFF>+{bonus}</color>";
		go_bonusNote.SetActive(true);
	}

	private void SetInfoItem(string infoText, int typeImage, int value, float bonus)
	{
		GameObject gameObject = Object.Instantiate(infoPanel);
		new SetParentJob(gameObject.transform, parent.transform, false, false).exe();
		gameObject.transform.localScale = Vector3.one;
		// The infoPanel template needs children named InfoText, Type and Number, because Find
		// returns null for a missing child and the GetComponent call then throws.
		gameObject.transform.Find("InfoText").GetComponent<Text>().text = infoText;
		gameObject.transform.Find("Type").GetComponent<Image>().sprite = spriteType[typeImage];
		gameObject.transform.Find("Number").GetComponent<Text>().text = getStatText(value, bonus);
	}

	private void SetInfoItem(string infoText, int typeImage, float value)
	{
		GameObject gameObject = Object.Instantiate(infoPanel);
		new SetParentJob(gameObject.transform, parent.transform, false, false).exe();
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.Find("InfoText").GetComponent<Text>().text = infoText;
		gameObject.transform.Find("Type").GetComponent<Image>().sprite = spriteType[typeImage];
		gameObject.transform.Find("Number").GetComponent<Text>().text = string.Empty + value;
	}

	/// <summary>
	/// The bonus suffix appears only for a positive bonus, wrapped in a rich-text color tag: value
	/// 40 with bonus 8 gives "40 +8".
	/// </summary>
	private string getStatText(int value, float bonus)
	{
		if (bonus > 0f)
		{
			return $"{value} <color=#29FF00FF>+{bonus}</color>";
		}
		return $"{value}";
	}
}

/*
 * Shows a gate's stats, name, description and picture from a server object whose "bi" and "bl"
 * keys give the gate's row and column. setData looks up the gate in RuntimeCenterData.GATE and
 * adds bonuses from the player's unexpired defense runes that apply to that row. It then adds one
 * infoPanel row per shown stat through SetInfoItem, which formats numbers with getStatText. The
 * row also picks the title, the description and the prefab placed under go_GateImage.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities;
using Sfs2X.Util;
using Sfs2X.Entities.Data;
using System.Linq;

public class GateInfoDialog : MonoBehaviour
{
	public Button btnBack;
	private BaseInfoDialogAdapter adapter;
    #region Right Info
    [Header("Right Info")]
    public GameObject infoPanel;
	public GameObject parent;
	/// <summary>
	/// Picked by SetInfoItem's typeImage, from 0 for health to 6 for non-magic melee, so at least
	/// seven entries are read.
	/// </summary>
	public Sprite[] type;
    public GameObject go_bonusNote;
    public GameObject go_GateImage;
    #endregion
    #region Top N Left Info
    [Header("Top N Left Info")]
    public Text text_GateName;
    /// <summary>
    /// Indexed by the last digit of the gate row minus one, so row 51 uses entry 0 and row 53 uses
    /// entry 2.
    /// </summary>
    public List<GameObject> prefab_GateItem;
    #endregion
    #region Bottom Info
    [Header("Bottom Info")]
    public Text text_GateDes;
    [SerializeField]
    public GateItem gateItem;
    #endregion
    private void OnEnable()
    {
        // The bonus note starts hidden each time the dialog is enabled, and nothing shown here
        // turns it on.
        go_bonusNote.SetActive(false);
    }
    public void setData(ISFSObject o)
	{
		int gateRow = o.GetInt("bi");
		int gateColumn = o.GetInt("bl");
		// Row and column pack into one key, so row 52 and column 3 give gate 5203.
		int gateID = gateRow * 100 + gateColumn;
        ISFSObject currentGate = RuntimeCenterData.GATE.GetSFSObject("" + gateID);
        int hp = currentGate.GetInt("hp");
        int armor = currentGate.GetInt("armor");
        int magicDmgBarrier = currentGate.GetInt("magic_damage_barrier");
        int atkRanged = currentGate.GetInt("ranged_atk");
        int atkMelee = currentGate.GetInt("melee_atk");
        float bonusHp = 0.0f;
        float bonusArmor = 0.0f;
        float bonusMagicDmgBarrier = 0.0f;

        ISFSObject allRunes = RuntimeCenterData.myDefenseRunes;
        string[] keys = allRunes.GetKeys();
        ISFSObject runeItem = null;
        int runeType;
        long runeExpireTime;
        for (int i = 0; i < keys.Length; ++i)
        {
            runeItem = allRunes.GetSFSObject(keys[i]);
            runeExpireTime = runeItem.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG);
            // Runes whose expire time is not after the server time are skipped.
            if (runeExpireTime > SmartFoxConnection.serverTime)
            {
                runeType = runeItem.GetInt(GameDefine.Rune.R_TYPE_INT);
                // runeItem now holds the rune's definition by type, and its unit_type list decides
                // whether the rune applies to this gate row. The bonus stats are then read from
                // the player's own rune object, so with hp 1000 and an hp_percent of 0.1, 100 is
                // added to bonusHp.
                runeItem = RuntimeCenterData.RUNE_LIST.GetSFSObject("" + runeType);
                if (runeItem.GetIntArray("unit_type").Contains(gateRow))
                {
                    runeItem = RuneManager.getPercentStatsFromRunes(allRunes.GetSFSObject(keys[i]));
                    // Each rune's armor percent is added as is, as the battle adds it. The
                    // health bonus is scaled by base hp, while the barrier percent is added as is.
                    bonusArmor += runeItem.GetFloat("armor_percent");
                    bonusHp += hp * runeItem.GetFloat("hp_percent");
                    bonusMagicDmgBarrier += runeItem.GetFloat("magical_damage_barrier_percent");
                }
            }
        }
        // Health is shown only when its base value is positive, while barrier and armor also
        // appear when only a rune bonus is nonzero.
        if(hp > 0)
        {
            string text = new Left1GateInfoHealth().getText();
            SetInfoItem(text, 0, hp, bonusHp);
        }
        if (magicDmgBarrier > 0 || bonusMagicDmgBarrier > 0)
        {
            string text = new Left2GateInfoMagic().getText();
            SetInfoItem(text, 1, magicDmgBarrier, bonusMagicDmgBarrier);
        }
        if (armor > 0 || bonusArmor > 0)
        {
            string text = new Left3GateInfoArmor().getText();
            SetInfoItem(text, 2, armor, bonusArmor);
        }
        // Gates of type 1 show their attacks as magic and use sprites 3 and 5, and other types use
        // sprites 4 and 6.
        if (atkRanged > 0)
        {
            string text = "Physics Ranged Attack";
            if (currentGate.GetInt("type") == 1)
            {
                text = "Magic Ranged Attack";
                SetInfoItem(text, 3, atkRanged);
            }
            else
            {
                SetInfoItem(text, 4, atkRanged);
            }
        }
        if (atkMelee > 0)
        {
            string text = new Left4GateInfoMelee().getText();
            if (currentGate.GetInt("type") == 1)
            {
                text = "Magic Melee Attack";
                SetInfoItem(text, 5, atkMelee);
            }
            else
            {
                SetInfoItem(text, 6, atkMelee);
            }
        }
        // Rows other than 51, 52 and 53 all fall through to the miracle gate texts.
        if (gateRow == 51)
        {
            this.text_GateName.text = new TitleStellGateData(gateColumn).getText();
            this.text_GateDes.text = new NoteStellGate().getText();
        }
        else if (gateRow == 52)
        {
            this.text_GateName.text = new TitleThorGateData(gateColumn).getText();
            this.text_GateDes.text = new NoteThornGateInfo().getText();
        }
        else if (gateRow == 53)
        {
            this.text_GateName.text = new TitleMagicGateData(gateColumn).getText();
            this.text_GateDes.text = new NoteMagicGateInfo().getText();
        }
        else
        {
            this.text_GateName.text = new TitleMiracleGateData(gateColumn).getText();
            this.text_GateDes.text = new NoteMiracleGateInfo().getText();
        }
        int index = (gateRow % 10) - 1;
        GameObject prefab = Instantiate(prefab_GateItem[index]);
        new SetParentJob(prefab.transform, go_GateImage.transform, false, false).exe();
        prefab.transform.localScale = Vector3.one;
        prefab.transform.localPosition = Vector3.zero;
	}
    /// <summary>
    /// Each call instantiates a new row under parent, so rows appear in the order the checks in
    /// setData run.
    /// </summary>
    private void SetInfoItem(string infoText, int typeImage, int value, float bonus = 0)
    {
        GameObject role = Instantiate(infoPanel);
        new SetParentJob(role.transform, parent.transform, false, false).exe();
        role.transform.localScale = Vector3.one;
        role.transform.Find("InfoText").GetComponent<Text>().text = infoText;
        role.transform.Find("Type").GetComponent<Image>().sprite = type[typeImage];
        // Sprite 6 marks a non-magic melee attack, whose value is shown with a percent sign and no
        // bonus.
        if (typeImage == 6)
        {
            role.transform.Find("Number").GetComponent<Text>().text = string.Format("{0}{1}", "" + value, "%");
        }
        else
        {
            role.transform.Find("Number").GetComponent<Text>().text = getStatText(value, bonus);
        }
    }
    private string getStatText(int value, float bonus)
    {
        // The bonus is appended in green rich text only when it is positive, so value 50 with
        // bonus 12.5 yields "50 <color=#29FF00FF>+12.5</color>", and a zero or negative bonus
        // gives "50".
        if (bonus > 0)
        {
            return string.Format("{0} <color=#29FF00FF>+{1}</color>", value.ToString(), bonus.ToString());
        }
        return string.Format("{0}", value.ToString());
    }
}

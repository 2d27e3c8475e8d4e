using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scout-panel list of what winning pays (the battle data's reward), one "key value" line each.
/// </summary>
public class RewardBattleController : MonoBehaviour
{
    private static RewardBattleController ins;

    /// <summary>
    /// The scene's instance; without one, it is made from its prefab.
    /// </summary>
    public static RewardBattleController getIns()
    {
        if (ins == null)
        {
            ins = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/battle/UI/RewardBattle")).GetComponent<RewardBattleController>();
        }
        return ins;
    }

    public Text rewardText;

    private void Awake()
    {
        ins = this;
    }

    public void init()
    {
        ISFSObject reward = BattleTurnController.getIns().battleDataAdapter.reward;
        string text = string.Empty;
        if (reward != null)
        {
            foreach (string key in reward.GetKeys())
            {
                if (reward.GetData(key).Type == (int)SFSDataType.INT)
                {
                    text += key + " " + reward.GetInt(key) + "\n";
                }
            }
        }
        this.rewardText.text = text;
        this.gameObject.SetActive(text.Length > 0);
    }
}

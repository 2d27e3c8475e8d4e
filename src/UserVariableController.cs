using Sfs2X.Entities;
using Sfs2X.Entities.Data;

/// <summary>
/// Reads a user's variables through UserController, so missing variables give the same defaults.
/// </summary>
public class UserVariableController
{
    private User user;

    public UserVariableController(User user)
    {
        this.user = user;
    }

    public static UserVariableController get(User user)
    {
        return new UserVariableController(user);
    }

    public string playerTag { get { return user.Name; } }
    public string nickName { get { return UserController.getUserNickname(user); } }
    public string clanTag { get { return UserController.getUserClanTag(user); } }
    public bool hasClan { get { return !string.IsNullOrEmpty(clanTag); } }
    public int clanRole { get { return UserController.getUserRole(user); } }
    public int campaignTurn { get { return UserController.getUserMemberTurn(user); } }
    public int gold { get { return UserController.getUserGold(user); } }
    private int diamond { get { return UserController.getUserDiamond(user); } }
    public int powerStone { get { return UserController.getUserPowerStone(user); } }
    public ISFSObject materials { get { return UserController.getUserMaterials(user); } }
    public ISFSObject gems { get { return UserController.getUserGems(user); } }

    /// <summary>
    /// Storages are full once the amount reaches the quota.
    /// </summary>
    public bool isFullGold { get { return gold >= UserController.getUserGoldQuota(user); } }
    public bool isFullFood { get { return UserController.getUserFood(user) >= UserController.getUserFoodQuota(user); } }

    public bool haveCampaignReward { get { return UserController.getUserHaveCampaignReward(user).GetKeys().Length > 0; } }

    /// <summary>
    /// The second builder is hired until the "builder" time runs out.
    /// </summary>
    public bool isHaveTwoBuilder { get { return UserController.hasUserBuilder(user); } }

    public int getUserCost(string costType)
    {
        return UserController.getUserCost(user, costType);
    }

    public bool isEnoughDiamond(int cost) { return diamond >= cost; }
    public bool isEnoughGold(int cost) { return gold >= cost; }
    public bool isEnoughPowerStone(int cost) { return powerStone >= cost; }
    public bool isNotEnoughPowerStone(int cost) { return !isEnoughPowerStone(cost); }

    /// <summary>
    /// Gems are keyed by gem type; a type the user has none of counts as 0.
    /// </summary>
    public bool isNotEnoughGem(int gemType, int cost)
    {
        string key = gemType.ToString();
        return (gems.ContainsKey(key) ? gems.GetInt(key) : 0) < cost;
    }

    /// <summary>
    /// True when any material of the cost is short.
    /// </summary>
    public bool notEnoughMaterial(ISFSObject materialCost)
    {
        ISFSObject owned = materials;
        foreach (string key in materialCost.GetKeys())
        {
            if ((owned.ContainsKey(key) ? owned.GetInt(key) : 0) < materialCost.GetInt(key))
            {
                return true;
            }
        }
        return false;
    }
}

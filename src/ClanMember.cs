/*
 * Builds a snapshot of one clan member from a server data object. The constructor copies each
 * keyed field, derives the level from XP, replaces a zero login time with a configured constant,
 * and flags whether the member is the local player. After construction only the role can change,
 * through updateRole.
 */
using System;
using Sfs2X.Entities.Data;

[System.Serializable]
public class ClanMember
{
	public string memberTag {get; private set;}
	public int    memberRole {get; private set;}
	public int    memberXP   {get; private set;}
	public int    memberVP   {get; private set;}
	public int    memberTurn   {get; private set;}
 	public int    warTurn   {get; private set;}
	public string memberName {get; private set;}
	public int    memberLevel {get; private set;}
    public long   memberLastLoginTime {get;private set;}
    public bool IsItMe { get; private set; }
    public bool IsOnline { get; private set; }
    
	public ClanMember(ISFSObject data)
	{
		memberTag      = data.GetUtfString("u");
		memberXP       = data.GetInt("xp");
		memberVP       = data.GetInt("vp");
        memberTurn     = data.GetInt("mturn");
        warTurn        = data.GetInt("war_t");
		memberName     = data.GetUtfString("n");     
        IsOnline       = data.GetBool("is_online");
		memberLevel    = UserController.convert2Lv(memberXP);
        memberLastLoginTime = data.GetLong("ot");
        // A zero "ot" value from the server is swapped for the "Clan Leader Kick Epoch" constant
        // before anything can read the property.
        if (memberLastLoginTime == 0)
        {
            memberLastLoginTime = BattleConstant.getLong("Clan Leader Kick Epoch");
        }
        // Plain string equality, so the flag is true only when the tag matches
        // SmartFoxConnection.playerTag character for character.
        IsItMe         = (memberTag == SmartFoxConnection.playerTag);

        // The role goes through the same public setter that later role changes use.
        updateRole(data.GetInt("mrole"));
	}
    
    /// <summary>
    /// update role for clan members 
    /// </summary>
    public void updateRole(int role) {
        memberRole = role;
    }
}

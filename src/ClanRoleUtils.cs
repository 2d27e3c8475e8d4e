/*
 * Maps integer clan role codes to ClanRole values: 9 leader, 8 vice leader, 1 member, 0 not
 * member; indexing with any other code throws KeyNotFoundException.
 */
using System.Collections.Generic;

public class ClanRoleUtils
{

    public static Dictionary<int, ClanRole> clanRoleMap = new Dictionary<int, ClanRole>() {
        { 9,ClanRole.LEADER},
        { 8,ClanRole.VICE_LEADER},
        { 1,ClanRole.MEMBER},
        { 0,ClanRole.NOT_MEMBER}
    };
}

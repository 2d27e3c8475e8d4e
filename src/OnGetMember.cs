/*
 * Callback through which MyClanInfo receives the fetched list of clan members.
 */
using System.Collections.Generic;

public interface OnGetMember
{
    void OnReceiveMember(List<ClanMember> members);
}

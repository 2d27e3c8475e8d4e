/*
 * Hands over clan leadership in two server steps. The constructor first raises memberPromoted to
 * role 9. Only after that promotion's reply arrives does the callback set memberLeader to role 1,
 * so the second request never goes out before the first is confirmed.
 */
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using UnityEngine.Events;

public class ClanDemoteLeaderToMemberTask
{
    ClanMember memberPromoted;
    ClanMember memberLeader;

    public ClanDemoteLeaderToMemberTask(ClanMember memberLeader, ClanMember memberPromoted)
    {
        this.memberPromoted = memberPromoted;
        this.memberLeader = memberLeader;
        new ClanPromoteMemberTask(this.memberPromoted, 9, delegate
        {
            demoteLeaderToMember();
        });
    }

    public void demoteLeaderToMember()
    {
        // Passing null means nothing runs after this second reply.
        new ClanPromoteMemberTask(memberLeader, 1, null);
    }
}

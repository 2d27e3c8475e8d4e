using Sfs2X.Entities.Data;

/// <summary>
/// Fetches a clan's details by tag, then opens them in ShowClanInfoPanel.
/// </summary>
public class ShowClanInfoData : ICallbackPerform
{
    public static void showClanInfo(string clanTag)
    {
        // The message sends the clan tag as its request id, so the tag is also the id to match.
        new ClanMessages.GetClanInfoMessage(clanTag, clanTag).addCallback(new ShowClanInfoData()).exe();
    }

    public void perform(object o)
    {
        ClanMessages.GetClanInfoMessage message = (ClanMessages.GetClanInfoMessage)o;
        ISFSObject rank = SFSObject.NewInstance();
        rank.PutInt("score", message.clanObjectParser.point);
        rank.PutUtfString("m", message.clanTag);
        ClanData clanData = new ClanData(rank);
        clanData.setData(message.output);
        ShowClanInfoPanel.instance.showClanInfoByData(clanData, ClanComebackTab.ChatDialog);
    }
}

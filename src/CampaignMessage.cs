/*
 * Reply wrapper for campaign start; it reads nothing from the reply.
 */
using Sfs2X.Entities.Data;

namespace CampaignMessage.Start
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

/*
 * Reply wrappers for the advertising get and claim commands; neither keeps anything from its data.
 */
using Sfs2X.Entities.Data;

namespace AdvertisingMessage.Get
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace AdvertisingMessage.Claim
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

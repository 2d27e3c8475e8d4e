/*
 * Typed wrappers for land messages. The Collect request carries no fields, and the Collect and
 * MatchMaking replies drop their data.
 */
using Sfs2X.Entities.Data;

// "wmFoodCollect" sends no keys (GlobalService.collectFoodFromWorld).
namespace LandMessage.Collect
{
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace LandMessage.MatchMaking
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

using Sfs2X.Entities.Data;

// "wmFoodCollect" sends no keys (GlobalService.collectFoodFromWorld).
namespace LandMessage.Collect
{
    public class InputMessage : IInputMessage
    {
        public ISFSObject toSFSObject() { return SFSObject.NewInstance(); }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            public InputMessage build() { return new InputMessage(); }
        }
    }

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

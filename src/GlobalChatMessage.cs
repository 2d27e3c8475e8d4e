/*
 * Typed request and reply wrappers for chat. The Chat builder fills one SFSObject, and both reply
 * wrappers drop the data they are given.
 */
using Sfs2X.Entities.Data;

// "global_chat" / "clan_chat" carry the text under "m" (GlobalService.sendGlobalChat).
namespace GlobalChatMessage.Chat
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            /// <summary>
            /// A second call overwrites the earlier text, since the same key is put each time.
            /// </summary>
            public Builder withMessage(string message) { m.o.PutUtfString("m", message); return this; }
            /// <summary>
            /// Returns the instance the builder filled, so builder calls after build still change
            /// it.
            /// </summary>
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace GlobalChatMessage.Get
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

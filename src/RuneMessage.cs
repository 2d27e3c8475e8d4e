/*
 * Builds a rune-create request: each builder call puts one int into the message's single
 * SFSObject, and toSFSObject returns that object as is.
 */
using Sfs2X.Entities.Data;

// "runeCreate" with the keys of GlobalService.runeCreate.
namespace RuneMessage.Create
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withRuneClass(int runeClass) { m.o.PutInt(GameDefine.Rune.R_CLASS_INT, runeClass); return this; }
            public Builder withRuneType(int runeType) { m.o.PutInt(GameDefine.Rune.R_TYPE_INT, runeType); return this; }
            public Builder withRuneGem(int gemType) { m.o.PutInt(GameDefine.Rune.G_TYPE_INT, gemType); return this; }
            /// <summary>
            /// Returns the builder's own instance, so later with calls still change it; setting the
            /// same key again overwrites the earlier value.
            /// </summary>
            public InputMessage build() { return m; }
        }
    }
}

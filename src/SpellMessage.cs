/*
 * Builds and reads the SmartFox payloads of spell requests. Upgrade and Instant requests each wrap
 * one fresh SFSObject that a builder fills with the spell type, and Finish uses an empty request.
 * The Finish and Boost replies are read back as an SFSSpell, while the Upgrade and Cancel replies
 * are accepted but not read.
 */
using Sfs2X.Entities.Data;

// Spell requests carry the spell type under "sti" (GlobalService su/si, sf sends nothing); replies
// are the spell record itself, as AcademyDialogItem reads the "sf" reply (SFSSpell.Params).
namespace SpellMessage.Upgrade
{
    public class InputMessage : IInputMessage
    {
        /// <summary>
        /// Each message owns its object and the builder writes into it directly, so build() hands
        /// back that same instance, not a copy.
        /// </summary>
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            /// <summary>
            /// Without this call the object stays empty.
            /// </summary>
            public Builder withSpellType(int spellType) { m.o.PutInt(SFSSpell.Params.typeID, spellType); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        /// <summary>
        /// The reply data is dropped, so nothing from it is kept.
        /// </summary>
        public OutputMessage(ISFSObject data) { }
    }
}

namespace SpellMessage.Instant
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withSpellType(int spellType) { m.o.PutInt(SFSSpell.Params.typeID, spellType); return this; }
            public InputMessage build() { return m; }
        }
    }
}

namespace SpellMessage.Finish
{
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// Each read wraps the stored reply in a new SFSSpell, so repeated reads build separate
        /// objects.
        /// </summary>
        public SFSSpell updatedSFSSpell { get { return new SFSSpell(data); } }
    }
}

namespace SpellMessage.Boost
{
    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public SFSSpell updatedSFSSpell { get { return new SFSSpell(data); } }
    }
}

namespace SpellMessage.Cancel
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

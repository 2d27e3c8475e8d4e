/*
 * Request builders and reply readers for unit actions, one pair of classes per namespace. A caller
 * gets a Builder from builder(), sets the unit type, calls build() and sends toSFSObject(). The
 * Builder writes straight into the message it later returns, and toSFSObject hands out that same
 * object, so nothing is copied. The Instant, Finish and Boost readers wrap the whole reply as the
 * updated unit and read an XP value beside it, Change reads a building id, and the Upgrade and
 * Cancel readers keep nothing.
 */
using Sfs2X.Entities.Data;

// Unit requests carry the unit type under "uti" (GlobalService uu/ui, uf sends nothing); replies
// are the unit record itself, as AcademyDialogItem reads the "uf" reply (SFSUnit.Params).
namespace UnitMessage.Upgrade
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
            /// PutInt on the same key replaces the value, so calling this twice keeps only the last
            /// unit type.
            /// </summary>
            public Builder withUnitType(int unitType) { m.o.PutInt(SFSUnit.Params.typeID, unitType); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace UnitMessage.Instant
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withUnitType(int unitType) { m.o.PutInt(SFSUnit.Params.typeID, unitType); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// Each read wraps the whole reply in a new SFSUnit; nothing is cached between reads.
        /// </summary>
        public SFSUnit updatedSFSUnit { get { return new SFSUnit(data); } }
        /// <summary>
        /// Read from the same reply as the unit record, under the user XP key rather than a unit
        /// key.
        /// </summary>
        public int moreXP { get { return data.GetInt(SFSUser.Params.KEY_XP_INT); } }
    }
}

namespace UnitMessage.Finish
{
    /// <summary>
    /// Sends no fields; its whole shape comes from the shared EmptyInputMessage base.
    /// </summary>
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public SFSUnit updatedSFSUnit { get { return new SFSUnit(data); } }
        public int moreXP { get { return data.GetInt(SFSUser.Params.KEY_XP_INT); } }
    }
}

namespace UnitMessage.Boost
{
    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public SFSUnit updatedSFSUnit { get { return new SFSUnit(data); } }
        public int moreXP { get { return data.GetInt(SFSUser.Params.KEY_XP_INT); } }
    }
}

namespace UnitMessage.Cancel
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace UnitMessage.Change
{
    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// The reply here is not a unit record: only a building id is read from it.
        /// </summary>
        public int buildingId { get { return data.GetInt(SFSBuilding.Params.id); } }
    }
}

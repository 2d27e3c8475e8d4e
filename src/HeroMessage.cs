/*
 * Typed wrappers for the hero forge messages. The Upgrade and Instant requests carry the hero id
 * and the item type. The Change request carries the hero id and the altar id derived from it. The
 * Finish request sends no fields. The Instant, Finish and Boost replies rebuild an SFSHero from
 * the reply and read back the collapsed item id for the reply's item type. The Upgrade and Cancel
 * replies keep nothing.
 */
using Sfs2X.Entities.Data;

// Hero requests use the keys of GlobalService heroUp/heroInstant/heroChange: "hi" hero id,
// "itemID" item type, "bi" altar id. Replies are the hero record (SFSHero.Params) and the item type.
namespace HeroMessage.Upgrade
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withHeroId(int heroId) { m.o.PutInt(SFSHero.Params.KEY_HERO_ID_INT, heroId); return this; }
            /// <summary>
            /// The key is named "itemID", but the value put under it is the item type the caller
            /// passes. The replies' "itemID" is read as a type in the same way.
            /// </summary>
            public Builder withHeroItemType(int itemType) { m.o.PutInt("itemID", itemType); return this; }
            public InputMessage build() { return m; }
        }
    }

    /// <summary>
    /// This reply drops its data, so the caller learns nothing from its contents.
    /// </summary>
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace HeroMessage.Instant
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withHeroId(int heroId) { m.o.PutInt(SFSHero.Params.KEY_HERO_ID_INT, heroId); return this; }
            public Builder withHeroItemType(int itemType) { m.o.PutInt("itemID", itemType); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// Each read builds a new SFSHero from the whole reply and then looks up the entry for the
        /// reply's item type. A caller that needs the value more than once should keep it.
        /// </summary>
        public int updatedCollapseItemId { get { return new SFSHero(data).collapseItemIdMap[data.GetInt("itemID")]; } }
    }
}

namespace HeroMessage.Finish
{
    /// <summary>
    /// Finish needs no fields, so it reuses the shared empty request shape.
    /// </summary>
    public class InputMessage : EmptyInputMessage<InputMessage> { }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public int updatedCollapseItemId { get { return new SFSHero(data).collapseItemIdMap[data.GetInt("itemID")]; } }
    }
}

namespace HeroMessage.Boost
{
    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public int updatedCollapseItemId { get { return new SFSHero(data).collapseItemIdMap[data.GetInt("itemID")]; } }
    }
}

namespace HeroMessage.Cancel
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace HeroMessage.Change
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withHeroId(int heroId)
            {
                m.o.PutInt(SFSHero.Params.KEY_HERO_ID_INT, heroId);
                // The altar id is computed from the hero id, so the two keys always name the same
                // hero's altar and the caller cannot pass a mismatched pair.
                m.o.PutInt(SFSBuilding.Params.id, GameUtils.getHeroAltarID(heroId));
                return this;
            }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// Reads the hero id back from the same key that the request used.
        /// </summary>
        public int heroId { get { return data.GetInt(SFSHero.Params.KEY_HERO_ID_INT); } }
    }
}

/*
 * Request and reply wrappers for building actions. Each action's namespace has an InputMessage
 * that carries only the building id, and an OutputMessage that reads fields from the server's
 * reply object. Every input class shares one generic base: its Builder creates the concrete
 * subclass and writes the id into the object that toSFSObject later hands out. Output classes keep
 * the reply and read it again on every property access. Cancel has only a reply class.
 */
using Sfs2X.Entities.Data;

// Building requests carry the building id under "bi" (GlobalService bu/bf/bb/bi/bfc/bgc/gchange);
// replies are the building record itself (SFSBuilding.Params) plus what it earned.

/// <summary> A building request: the building id under "bi". </summary>
public class BuildingIdInputMessage<T> : IInputMessage where T : BuildingIdInputMessage<T>, new()
{
    /// <summary>
    /// The Builder fills this object and toSFSObject returns it as is, so a builder call made after
    /// build still changes the message already built.
    /// </summary>
    private ISFSObject o = SFSObject.NewInstance();
    /// <summary>
    /// Reads the key that withBuildingId writes, so it returns the id last given to the builder.
    /// </summary>
    public int buildingId { get { return o.GetInt(SFSBuilding.Params.id); } }
    public ISFSObject toSFSObject() { return o; }
    public static Builder builder() { return new Builder(); }

    public class Builder
    {
        /// <summary>
        /// The new() constraint lets the Builder create the concrete subclass, so build returns,
        /// say, BuildingMessage.Upgrade.InputMessage rather than the base type.
        /// </summary>
        private T m = new T();
        public Builder withBuildingId(int buildingId) { m.o.PutInt(SFSBuilding.Params.id, buildingId); return this; }
        /// <summary>
        /// Returns the same instance every time, so two build calls give one shared message.
        /// </summary>
        public T build() { return m; }
    }
}
namespace BuildingMessage.Upgrade
{
    /// <summary>
    /// Example: builder().withBuildingId(21).build() gives a message whose toSFSObject holds 21
    /// under SFSBuilding.Params.id.
    /// </summary>
    public class InputMessage : BuildingIdInputMessage<InputMessage> { }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public int buildingId { get { return data.GetInt(SFSBuilding.Params.id); } }
    }
}

namespace BuildingMessage.Finish
{
    public class InputMessage : BuildingIdInputMessage<InputMessage> { }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// Makes a new SFSBuilding from the whole reply on each read, because the reply is the
        /// building record itself.
        /// </summary>
        public SFSBuilding updatedSFSBuilding { get { return new SFSBuilding(data); } }
        /// <summary>
        /// The XP earned sits in the same reply object, under the user XP key.
        /// </summary>
        public int moreXP { get { return data.GetInt(SFSUser.Params.KEY_XP_INT); } }
    }
}

namespace BuildingMessage.Boost
{
    public class InputMessage : BuildingIdInputMessage<InputMessage> { }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public SFSBuilding updatedSFSBuilding { get { return new SFSBuilding(data); } }
        public int moreXP { get { return data.GetInt(SFSUser.Params.KEY_XP_INT); } }
    }
}

namespace BuildingMessage.Instant
{
    public class InputMessage : BuildingIdInputMessage<InputMessage> { }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public SFSBuilding updatedSFSBuilding { get { return new SFSBuilding(data); } }
        public int moreXP { get { return data.GetInt(SFSUser.Params.KEY_XP_INT); } }
    }
}

namespace BuildingMessage.Cancel
{
    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// The cancel reply is read only for the building id.
        /// </summary>
        public int buildingId { get { return data.GetInt(SFSBuilding.Params.id); } }
    }
}

namespace BuildingMessage.Change
{
    public class InputMessage : BuildingIdInputMessage<InputMessage> { }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public int buildingId { get { return data.GetInt(SFSBuilding.Params.id); } }
    }
}

namespace BuildingMessage.CollectGold
{
    public class InputMessage : BuildingIdInputMessage<InputMessage> { }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// The gold collected comes under the user gold key, next to the building id in the same
        /// reply.
        /// </summary>
        public int moreGold { get { return data.GetInt(SFSUser.Params.KEY_GOLD_INT); } }
        public int buildingId { get { return data.GetInt(SFSBuilding.Params.id); } }
    }
}

namespace BuildingMessage.CollectFood
{
    public class InputMessage : BuildingIdInputMessage<InputMessage> { }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// The food collected comes under the user food key, next to the building id.
        /// </summary>
        public int moreFood { get { return data.GetInt(SFSUser.Params.KEY_FOOD_INT); } }
        public int buildingId { get { return data.GetInt(SFSBuilding.Params.id); } }
    }
}

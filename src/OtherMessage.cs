/*
 * Wrappers over SFS objects for requests and replies. A Builder writes keys into an InputMessage's
 * object, build stamps the client's current time, and toSFSObject hands that same object to the
 * sender. OutputMessage classes wrap a reply and read its fields on each property access.
 */
using Sfs2X.Entities.Data;

// "get_remain_time" with the keys of GlobalService.getRemainTime; the reply is read as TimerSlider reads it.
namespace OtherMessage.GetRemain
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            private InputMessage m = new InputMessage();
            public Builder withEndTime(long endTime) { m.o.PutLong("end_time", endTime); return this; }
            public Builder withRequestId(string requestId) { m.o.PutUtfString("request_id", requestId); return this; }
            /// <summary>
            /// Call build last: client_time is taken at that moment, and every call returns the
            /// same message instance.
            /// </summary>
            public InputMessage build()
            {
                m.o.PutLong("client_time", GameUtils.getCurrentTimeJava());
                return m;
            }
        }
    }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// Reads from the wrapped object each time; nothing is cached, so later changes to data
        /// show through.
        /// </summary>
        public long remainTime { get { return data.GetLong("remain_time"); } }
        public string requestId { get { return data.GetUtfString("request_id"); } }
    }
}

namespace OtherMessage.GetInterval
{
    public class OutputMessage
    {
        /// <summary>
        /// Accepts the reply but reads nothing from it.
        /// </summary>
        public OutputMessage(ISFSObject data) { }
    }
}

namespace OtherMessage.MasterData.Get
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

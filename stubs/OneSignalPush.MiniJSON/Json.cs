// Stand-in for OneSignal's MiniJSON (OneSignalPush.MiniJSON): JSON text via Newtonsoft.Json.
using Newtonsoft.Json;

namespace OneSignalPush.MiniJSON
{
    public static class Json
    {
        public static string Serialize(object obj) => JsonConvert.SerializeObject(obj);
    }
}

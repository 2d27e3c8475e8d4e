// Stand-in for UnityEngine (Unity engine API): Screen and Input of a fixed 1280x720 landscape player with no input.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
    }

    public static class Input
    {
        public static int touchCount => 0;
        public static DeviceOrientation deviceOrientation => DeviceOrientation.Unknown;
    }
}

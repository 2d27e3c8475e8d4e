// Stand-in for UnityEngine (Unity engine API): plain enums (the members the project names).
namespace UnityEngine
{
    /// <summary>
    /// Only some of Unity's languages exist here, each with Unity's numeric value.
    /// </summary>
    public enum SystemLanguage
    {
        Dutch = 9, English = 10, French = 14, German = 15, Italian = 21, Japanese = 22, Korean = 23,
        Russian = 30, Spanish = 34, Turkish = 37, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
    }

    public enum RuntimePlatform { IPhonePlayer = 8, Android = 11 }

    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}

// Stand-in for UnityEngine (Unity engine API): Mathf, plain float math.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Infinity = float.PositiveInfinity;
        public const float Deg2Rad = PI / 180f;
        public const float Rad2Deg = 1f / Deg2Rad;

        public static int CeilToInt(float f) => (int)Math.Ceiling(f);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);

        public static float Abs(float f) => Math.Abs(f);
        public static int Abs(int v) => Math.Abs(v);
        public static float Pow(float f, float p) => (float)Math.Pow(f, p);
        public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);

        public static float Min(float a, float b) => a < b ? a : b;
        public static int Min(int a, int b) => a < b ? a : b;
        public static float Max(float a, float b) => a > b ? a : b;
        public static int Max(int a, int b) => a > b ? a : b;

        public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
        public static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;
        public static float Clamp01(float v) => v < 0f ? 0f : v > 1f ? 1f : v;
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
        public static float InverseLerp(float a, float b, float v) => a != b ? Clamp01((v - a) / (b - a)) : 0f;

        // Critically damped spring towards target, with speed limited to maxSpeed; never passes the target.
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime)
        {
            // Unity also has overloads that default maxSpeed to Infinity and deltaTime to
            // Time.deltaTime; this stub needs both passed.
            float omega = 2f / Math.Max(0.0001f, smoothTime);
            float k = omega * deltaTime;
            float decay = 1f / (1f + k + 0.48f * k * k + 0.235f * k * k * k);
            float offset = Clamp(current - target, -maxSpeed * smoothTime, maxSpeed * smoothTime);
            float push = (currentVelocity + omega * offset) * deltaTime;
            currentVelocity = (currentVelocity - omega * push) * decay;
            float result = current - offset + (offset + push) * decay;
            if (target - current > 0f == result > target)
            {
                result = target;
                currentVelocity = 0f;
            }
            return result;
        }
    }
}

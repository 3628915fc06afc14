// Stand-in for the framework's game helper (bririlin.unity.util.GameUtil).
namespace bririlin.unity.util
{
    public class GameUtil
    {
        /// <summary>Maps v linearly from min..max to outMin..outMax, clamped to that range when clamp is set.
        /// An empty input range gives outMin.</summary>
        public static int RateConvert(int v, int min, int max, int outMin, int outMax, bool clamp)
        {
            if (max == min)
            {
                return outMin;
            }
            int result = (int)(outMin + (long)(v - min) * (outMax - outMin) / (max - min));
            if (clamp)
            {
                result = System.Math.Clamp(result, System.Math.Min(outMin, outMax), System.Math.Max(outMin, outMax));
            }
            return result;
        }
    }
}

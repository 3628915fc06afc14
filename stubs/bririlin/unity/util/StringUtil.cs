// Stand-in for the framework's string helper (bririlin.unity.util.StringUtil).
namespace bririlin.unity.util
{
    public class StringUtil
    {
        /// <summary>Puts value in place of the "&lt;0&gt;" mark.</summary>
        public static string Replace(string text, string value)
        {
            return text.Replace("<0>", value);
        }
    }
}

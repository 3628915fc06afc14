// Stand-in for the framework's language setting (bririlin.unity.util.Language). No translation tables exist:
// a text comes back as it is.
namespace bririlin.unity.util
{
    public class Language
    {
        private static string code_ = "ja-JP";

        public static string GetLanguageCode()
        {
            return code_;
        }

        public static void SetLanguageCode(string code)
        {
            code_ = code;
        }

        public static bool Japanese()
        {
            return code_ == "ja-JP";
        }

        public static string TranslateText(string text, bool cache)
        {
            return text;
        }
    }
}

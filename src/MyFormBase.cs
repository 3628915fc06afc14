using bririlin.unity.ui;
using bririlin.unity.util;
using data_kasa;
using main;

namespace form
{
    /// <summary>
    /// Base of the game's dialogs: the window colours, the text helpers and the form state that every
    /// panel shares.
    /// </summary>
    public class MyFormBase
    {
        public static readonly int SC_WINDOW_BLACK = Graphics.GetColorOfRGB(48, 40, 32);
        public static readonly int SC_WINDOW_BLUE = Graphics.GetColorOfRGB(32, 80, 200);
        public static readonly int SC_WINDOW_GRAY = Graphics.GetColorOfRGB(140, 140, 140);
        public static readonly int SC_WINDOW_RED = Graphics.GetColorOfRGB(220, 40, 40);
        public static readonly int SC_WINDOW_SELECT = Graphics.GetColorOfRGB(255, 222, 130);

        public AppData apdat_;
        public PlayerData p_data;
        public int type_;
        public int page_;
        public int select_;
        public int scrollValue_;
        public int frame_;
        public int frame2_;
        public int value1_;
        public int err_line;

        public MyFormBase()
        {
            apdat_ = AppData.GetInstance();
            p_data = apdat_.p_data;
        }

        /// <summary>The translated text, with arg in place of "&lt;0&gt;" when one is given.</summary>
        public static string LT(string text, object arg = null)
        {
            string s = Language.TranslateText(text, true);
            return arg == null ? s : StringUtil.Replace(s, arg.ToString());
        }

        /// <summary>A money value with its unit: YEN("万", 1234) is "1234万".</summary>
        public static string YEN(string unit, long value)
        {
            return value + LT(unit);
        }

        public static bool Jp()
        {
            return Language.Japanese();
        }
    }
}

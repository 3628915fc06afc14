// Stand-in for the game's Java compatibility layer (java.lang): String.valueOf, String length and bytes, Math.abs.
namespace java.lang
{
    public class JString
    {
        public static string ValueOf(object value)
        {
            return value == null ? "null" : value.ToString();
        }
    }

    public class StringEx
    {
        public static int Length(string s)
        {
            return s.Length;
        }

        /// <summary>The bytes of s as Shift_JIS counts them: one for ASCII and half-width katakana, two for the rest.</summary>
        public static byte[] GetBytes(string s)
        {
            System.Collections.Generic.List<byte> bytes = new System.Collections.Generic.List<byte>();
            foreach (char c in s)
            {
                if (c < 0x80)
                {
                    bytes.Add((byte)c);
                }
                else if (c >= 0xFF61 && c <= 0xFF9F)
                {
                    bytes.Add((byte)(c - 0xFF61 + 0xA1));
                }
                else
                {
                    bytes.Add((byte)(c >> 8));
                    bytes.Add((byte)c);
                }
            }
            return bytes.ToArray();
        }
    }

    public class JMath
    {
        public static int Abs(int value)
        {
            return value < 0 ? -value : value;
        }
    }
}

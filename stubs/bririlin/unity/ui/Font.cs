// Stand-in for the framework's font (bririlin.unity.ui.Font): no glyphs, only its size and the width of a
// text at that size: a half-width character is half the size wide, any other the size.
namespace bririlin.unity.ui
{
    public class Font
    {
        private int size_ = 12;

        public int GetSize()
        {
            return size_;
        }

        public void SetSize(int size, bool apply)
        {
            size_ = size;
        }

        public int StringWidth(string text)
        {
            int width = 0;
            foreach (char c in text)
            {
                width += c < 0x80 || (c >= 0xFF61 && c <= 0xFF9F) ? size_ / 2 : size_;
            }
            return width;
        }

        public void Dispose()
        {
            // A stand-in font holds no native resource to release.
        }
    }
}

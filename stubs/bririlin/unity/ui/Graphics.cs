// Stand-in for the framework's renderer (bririlin.unity.ui.Graphics): a renderer is not rebuilt here.
// Nothing is drawn; each call prints one line to the TextWriter it is given: the call's name, its numbers
// and any text in double quotes. Text is placed by its anchor (0 left, 2 centred on x, 4 right edge at x)
// and printed as left, y, width and font size.
using System.Globalization;
using System.IO;
using System.Linq;

namespace bririlin.unity.ui
{
    public class Graphics
    {
        private readonly TextWriter out_;
        private readonly Font font_ = new Font();

        public Graphics(TextWriter output)
        {
            out_ = output;
        }

        public static int GetColorOfRGB(int r, int g, int b)
        {
            return (r << 16) | (g << 8) | b;
        }

        public void SetColor(int color)
        {
            Print("SetColor", null, (color >> 16) & 255, (color >> 8) & 255, color & 255);
        }

        public void SetColor(int r, int g, int b)
        {
            SetColor(GetColorOfRGB(r, g, b));
        }

        public void DrawString(string text, float x, float y, int anchor = 0)
        {
            DrawText("DrawString", text, x, y, anchor, font_.GetSize());
        }

        /// <summary>lf is a layout spec {size, dx, dy} as SubForm.LF makes it; size 0 keeps the current size.</summary>
        public void DrawString(int[] lf, string text, float x, float y, int anchor = 0)
        {
            DrawText("DrawString", text, x + lf[1], y + lf[2], anchor, lf[0] > 0 ? lf[0] : font_.GetSize());
        }

        public void DrawString2(string text, float x, float y, int anchor = 0)
        {
            DrawText("DrawString2", text, x, y, anchor, font_.GetSize());
        }

        private void DrawText(string name, string text, float x, float y, int anchor, int size)
        {
            Font font = new Font();
            font.SetSize(size, true);
            int width = font.StringWidth(text);
            float left = anchor == 2 ? x - width / 2 : anchor == 4 ? x - width : x;
            Print(name, text, left, y, width, size);
        }

        public void DrawImage(Image img, float x, float y)
        {
            DrawImage(img, x, y, 0, 0, img.GetWidth(), img.GetHeight());
        }

        public void DrawImage(Image img, float x, float y, float sx, float sy, float w, float h)
        {
            Print("DrawImage", img.GetName(), x, y, sx, sy, w, h);
        }

        public void DrawLine(float x1, float y1, float x2, float y2, float width)
        {
            Print("DrawLine", null, x1, y1, x2, y2, width);
        }

        public void DrawRect(float x, float y, float w, float h)
        {
            Print("DrawRect", null, x, y, w, h);
        }

        public void FillRect(float x, float y, float w, float h)
        {
            Print("FillRect", null, x, y, w, h);
        }

        public void SetClip(float x, float y, float w, float h)
        {
            Print("SetClip", null, x, y, w, h);
        }

        public void ClearClip()
        {
            Print("ClearClip", null);
        }

        public void ClipRect(float x, float y, float w, float h, bool push)
        {
            Print("ClipRect", null, x, y, w, h, push ? 1 : 0);
        }

        public void PopClip()
        {
            Print("PopClip", null);
        }

        public void SetFont(Font font)
        {
            font_.SetSize(font.GetSize(), true);
            Print("SetFont", null, font.GetSize());
        }

        /// <summary>The current font: into font when one is given, else in a new one.</summary>
        public Font GetFont(Font font)
        {
            Font result = font ?? new Font();
            result.SetSize(font_.GetSize(), true);
            return result;
        }

        private void Print(string name, string text, params float[] nums)
        {
            string line = name + string.Concat(nums.Select(n => " " + n.ToString("0.##", CultureInfo.InvariantCulture)));
            out_.WriteLine(text == null ? line : line + " \"" + text + "\"");
        }
    }
}

// Stand-in for the framework's sprite sheet (bririlin.unity.ui.Seb), blank like all the art: frame f is the
// cell of w x h at x = f * w of its image, drawn through Graphics.DrawImage.
namespace bririlin.unity.ui
{
    public class Seb
    {
        private readonly Image image_;
        public readonly int w;
        public readonly int h;

        public Seb(Image image, int w, int h)
        {
            image_ = image;
            this.w = w;
            this.h = h;
        }

        public void Draw(Graphics g, float x, float y, Image[] img, int n = -1)
        {
            DrawFrame(g, x, y, img, 0, n);
        }

        /// <summary>n picks the image from img; -1 draws from the sheet's own image.</summary>
        public void DrawFrame(Graphics g, float x, float y, Image[] img, int frame, int n = -1)
        {
            g.DrawImage(n >= 0 ? img[n] : image_, x, y, frame * w, 0, w, h);
        }
    }
}

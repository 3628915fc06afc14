// Stand-in for the framework's image (bririlin.unity.ui.Image): the game's art is missing, so each image is a
// blank placeholder with a name for the trace and a size.
namespace bririlin.unity.ui
{
    public class Image
    {
        private readonly string name_;
        private readonly int width_;
        private readonly int height_;

        public Image(string name, int width, int height)
        {
            name_ = name;
            width_ = width;
            height_ = height;
        }

        public string GetName()
        {
            return name_;
        }

        public int GetWidth()
        {
            return width_;
        }

        public int GetHeight()
        {
            return height_;
        }
    }
}

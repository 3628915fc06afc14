using bririlin.unity.ui;

namespace main
{
    /// <summary>A loaded art set: its images and sprite sheets. The art itself is missing, so every image is a
    /// blank placeholder of the set's size and sheet i cuts 16 x 16 cells from image i.</summary>
    public class Resource
    {
        public Image[] img;
        public Seb[] seb;

        public Resource(string name, int count, int width, int height)
        {
            img = new Image[count];
            seb = new Seb[count];
            for (int i = 0; i < count; i++)
            {
                img[i] = new Image(name + "/" + i, width, height);
                seb[i] = new Seb(img[i], 16, 16);
            }
        }
    }
}

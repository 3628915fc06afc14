using bririlin.unity.ui;
using data_kasa;
using form;

namespace main
{
    /// <summary>The game's data: master tables, saves, the player's store, art, and the drawing helpers the
    /// panels share. The screen is 240 x 240.</summary>
    public class AppData
    {
        // Shop models got by sharing the game rather than with hearts.
        public static int[] shareBlockTenantID = { 5 };
        private static readonly AppData instance_ = new AppData();

        public Resource resCom_ = new Resource("com", 128, 64, 32);
        public Resource resCom2_ = new Resource("com2", 128, 16, 16);
        public Resource resArea_ = new Resource("area", 32, 40, 48);
        public Resource resHuman_ = new Resource("human", 32, 14, 40);
        public SaveData save_ = new SaveData();
        public SaveData sysSave_ = new SaveData();
        public Service[] service = new Service[0];
        public SpFloor[] spFloor = new SpFloor[0];
        public Clerk[] clerk = new Clerk[0];
        public Customer[] customer = new Customer[0];
        public ChipModel[] chipModels_K_ = new ChipModel[0];
        public ApartArea[] apart_area = new ApartArea[0];
        public PlayerData p_data = new PlayerData();

        public static AppData GetInstance()
        {
            return instance_;
        }

        public static int ClampMax(int value, int max)
        {
            return value > max ? max : value;
        }

        /// <summary>A w x h window centred on the screen, its title in the bar; type is the frame's style.</summary>
        public void DrawWindow(Graphics g, int w, int h, int type, string title)
        {
            int x = (240 - w) / 2;
            int y = (240 - h) / 2;
            g.SetColor(236, 242, 250);
            g.FillRect(x, y, w, h);
            g.SetColor(MyFormBase.SC_WINDOW_BLUE);
            g.DrawRect(x, y, w, h);
            g.FillRect(x, y, w, 20);
            resCom2_.seb[1].DrawFrame(g, x, y, resCom2_.img, type);
            g.SetColor(255, 255, 255);
            g.DrawString(title, 120, y + 4, 2);
        }

        public void DrawBox(Graphics g, int x1, int y1, int x2, int y2)
        {
            g.SetColor(255, 255, 255);
            g.FillRect(x1, y1, x2 - x1, y2 - y1);
            g.SetColor(160, 190, 220);
            g.DrawRect(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>An inner box; type is its frame's style.</summary>
        public void DrawBox2(Graphics g, int x1, int y1, int x2, int y2, int type = 0)
        {
            g.SetColor(246, 250, 255);
            g.FillRect(x1, y1, x2 - x1, y2 - y1);
            g.SetColor(190, 210, 230);
            g.DrawRect(x1, y1, x2 - x1, y2 - y1);
            resCom2_.seb[2].DrawFrame(g, x1, y1, resCom2_.img, type);
        }

        /// <summary>A number in a number style (the digit art is missing, so it is drawn as text in the
        /// style's colour), at least digits long; anchor &amp; 7: 1 left, 2 centred, 4 right.</summary>
        public void DrawNumImage(Graphics g, int style, long value, int x, int y, int digits = 0, int anchor = 0)
        {
            DrawNumText(g, style, value.ToString(new string('0', System.Math.Max(digits, 1))), x, y, anchor);
        }

        /// <summary>A money value with its unit, as DrawNumImage.</summary>
        public void DrawMoneyNumImage(Graphics g, int style, long value, int x, int y, int digits = 0, int anchor = 0)
        {
            DrawNumText(g, style, MyFormBase.YEN("万", value), x, y, anchor);
        }

        public void DrawMoneyNumImage2(Graphics g, int style, long value, int x, int y, int digits = 0, int anchor = 0)
        {
            DrawMoneyNumImage(g, style, value, x, y, digits, anchor);
        }

        private void DrawNumText(Graphics g, int style, string text, int x, int y, int anchor)
        {
            // Style 6 (and 0) are the plain digits, 15 and 21 the small blue ones, any other the red ones.
            g.SetColor(style == 6 || style == 0 ? MyFormBase.SC_WINDOW_BLACK : style == 15 || style == 21 ? MyFormBase.SC_WINDOW_BLUE : MyFormBase.SC_WINDOW_RED);
            // anchor & 7: 1 left, 2 centred, 4 right; Graphics takes 0 for left.
            g.DrawString(text, x, y, anchor & 6);
        }

        /// <summary>A scroll bar of w x h: rows 0..max, visible of them shown from row value.</summary>
        public void DrawVerticalScroll2(Graphics g, int x, int y, int w, int h, int value, int max, int visible)
        {
            int rows = max + 1;
            int thumb = rows <= visible ? h : System.Math.Max(4, h * visible / rows);
            int top = rows <= visible ? y : y + (h - thumb) * value / (rows - visible);
            g.SetColor(200, 210, 225);
            g.FillRect(x, y, w, h);
            g.SetColor(MyFormBase.SC_WINDOW_BLUE);
            g.FillRect(x, top, w, thumb);
        }

        public void DrawSeb(Graphics g, int x, int y, Seb seb, Image img, int frame)
        {
            seb.DrawFrame(g, x, y, new Image[] { img }, frame, 0);
        }
    }
}

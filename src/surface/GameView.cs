using System.Collections.Generic;
using System.IO;
using bririlin.unity.surface;
using bririlin.unity.ui;
using form;

namespace surface
{
    /// <summary>The game's screen: runs a form's frames and keeps the touch areas each frame registers.</summary>
    public class GameView
    {
        private static readonly List<string> touches_ = new List<string>();

        /// <summary>Draws an arrow frame of seb at x,y and registers it as a touch that sends key.</summary>
        public static void AddTouch(Graphics g, int kind, int x, int y, Seb seb, int frame, int key)
        {
            seb.DrawFrame(g, x, y, null, frame);
            touches_.Add("Touch " + kind + " " + x + " " + y + " " + seb.w + " " + seb.h + " key=" + key);
        }

        public static void AddTouch(Graphics g, int kind, int x, int y, int w, int h, int id, TouchOption option = null)
        {
            touches_.Add("Touch " + kind + " " + x + " " + y + " " + w + " " + h + " id=" + id + (option == null ? "" : " " + option));
        }

        /// <summary>A touch on the whole screen.</summary>
        public static void AddTouch(int kind, int id = 0, TouchOption option = null)
        {
            AddTouch(null, kind, 0, 0, 240, 240, id, option);
        }

        /// <summary>One frame: the touch areas cleared, then the form updated and drawn.</summary>
        public static void Frame(SubForm form, Graphics g)
        {
            touches_.Clear();
            form.Update();
            form.Draw(g);
        }

        public static void PrintTouches(TextWriter output)
        {
            foreach (string touch in touches_)
            {
                output.WriteLine(touch);
            }
        }
    }
}

namespace form
{
    /// <summary>
    /// A label that jumps: py is its height above the rest in fixed point (x10000). Jump starts it
    /// upward; each Update moves it and pulls it down by gravity until it is back at 0.
    /// </summary>
    public class JumpObj
    {
        public const int GRAVITY = 4000;
        public int py;
        public int vy;

        public void Jump(int speed)
        {
            py = 0;
            vy = speed;
        }

        public void Update()
        {
            if (py == 0 && vy <= 0)
            {
                return;
            }
            py += vy;
            vy -= GRAVITY;
            if (py <= 0)
            {
                py = 0;
                vy = 0;
            }
        }
    }
}

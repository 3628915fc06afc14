using java.util;

namespace data_kasa
{
    /// <summary>
    /// An area around the store: its 4 blocks' images (0 the player's store, -1 construction, -2 a vacant
    /// lot, -3 nothing, -4 the rival's store, else an area image), its development projects and their state
    /// (task_state 1 being built, 2 or -1 nothing new, else a proposal).
    /// </summary>
    public class ApartArea
    {
        public int[] apart_img_id = new int[4];
        public Vector task_data = new Vector();
        public int task_index;
        public int task_state;
        public int task_lv;
        public int num_customer;
        public int num_regular;
        public int step_rain;
        public int step_business;
    }
}

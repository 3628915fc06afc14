using java.util;

namespace data_kasa
{
    /// <summary>The player's store: shops, money reports, hearts, skills held, clerks and equipment.</summary>
    public class PlayerData
    {
        public bool[] chipModel_find = new bool[8];
        public Vector tenantData_v = new Vector();
        public int num_stair;
        public int num_escalator;
        public int num_elevator;
        // [0][category][month][0 income, 1 expense]; the sixth category is the total row's.
        public int[][][][] player_income = JTool.MakeArray<int[][][][]>(1, 6, 12, 2);
        public int[] depart_month_numCostomer = new int[12];
        public int numCustomer_year;
        public int[] item_numHave = new int[0];
        public int num_heart;
        public int depart_lv;
        public int[] depart_share = new int[3];
        // The floor each clerk works on, -1 for none.
        public int[] clerk_floor = new int[0];
        public Vector equipBuild_v = new Vector();

        public int GetClerkIdFromFloor(int floor)
        {
            for (int i = 0; i < clerk_floor.Length; i++)
            {
                if (clerk_floor[i] == floor)
                {
                    return i;
                }
            }
            return -1;
        }

        public ChipModel GetEquipBuildModel(int j)
        {
            return (ChipModel)equipBuild_v.ElementAt(j);
        }
    }
}

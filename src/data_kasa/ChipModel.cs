namespace data_kasa
{
    /// <summary>A shop model of the master tables. param_[lv] holds its base params at level lv, by param id.</summary>
    public class ChipModel
    {
        public int id_;
        public string name_;
        public int kind_;
        public int img_;
        public int size_yoko_ = 1;
        public int buy_price_;
        public int[] service_id = new int[0];
        public int[] slot_lv_ = new int[0];
        public int[] like_floor = new int[0];
        public int[][] param_;
        public int[] nextLvUp_;

        /// <summary>Customers a shop of this model needs to pass level lv.</summary>
        public int GetNumNextLvUp(int lv)
        {
            return nextLvUp_[lv];
        }
    }
}

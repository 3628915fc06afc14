namespace data_kasa
{
    /// <summary>A development project of an area: what it builds on which block, its cost, the customer who
    /// asks for it (c_id, -1 for none) and the customers it brings.</summary>
    public class ApartProject2
    {
        public string name_;
        public string comment_;
        public int cost_;
        public int c_id = -1;
        public string name_request_;
        public int event_id_;
        public int block_id_;
        public int[] customer_id_ = new int[0];
    }
}

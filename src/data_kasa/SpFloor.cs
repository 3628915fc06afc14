namespace data_kasa
{
    /// <summary>A special floor: its price and the bonus it gives the shops that have it.</summary>
    public class SpFloor
    {
        public string name_;
        public int buy_price_;
        public int quality_;
        public int topic_;
        public int income_;
    }
}

namespace data_kasa
{
    /// <summary>A skill, which a shop equips or introduces as a service: its param changes, upkeep and difficulty.</summary>
    public class Service
    {
        public int id_;
        public int kind_;
        public string name_;
        public string explain_;
        public int quality_;
        public int topic_;
        public int stockMax_;
        public int upkeep_;
        public int challenge_cost_;
        public int difficulty_;
    }
}

namespace game_kasa
{
    /// <summary>The rival store: its name, level, income over the last 12 months and how long it has been there.</summary>
    public class Rival
    {
        public static Rival instance_ = new Rival();

        public string name_ = "";
        public int rival_departLv;
        public int[] rival_income = new int[12];
        public int exist_month;

        public static Rival GetInstance()
        {
            return instance_;
        }

        public bool ChExistNow()
        {
            return exist_month > 0;
        }
    }
}

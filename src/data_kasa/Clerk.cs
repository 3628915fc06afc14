namespace data_kasa
{
    /// <summary>A clerk: the quality bonus given to the shops of one kind on the clerk's floor.</summary>
    public class Clerk
    {
        public string name_;
        public int bonus_tenantKind_;
        public int bonus_param_;
    }
}

namespace data_kasa
{
    /// <summary>A customer: a name and a face in the people sheet.</summary>
    public class Customer
    {
        public string name_;
        public int imgId_;
    }
}

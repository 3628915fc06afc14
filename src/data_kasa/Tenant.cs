namespace data_kasa
{
    /// <summary>A shop placed in the store: its floor (5 = 1F, 4 = B1F), its model, its width in tiles and its data.</summary>
    public class Tenant
    {
        public int floor;
        public ChipModel chip_tenant;
        public int[] size_yoko = { 1 };
        public TenantData tenantData;
    }
}

namespace form
{
    /// <summary>The game's test dialog; the shop list leaves its mark here while it is open.</summary>
    public class TestForm
    {
        public static int tenantAllNow;
    }
}

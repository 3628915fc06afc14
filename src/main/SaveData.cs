namespace main
{
    /// <summary>A save slot's numbers and strings. save_: ints[2] the month (0-11), strs[0] the store's name;
    /// sysSave_: ints[14] the money display mode, ints[16] non-zero once the game was shared.</summary>
    public class SaveData
    {
        public int[] ints = new int[32];
        public string[] strs = new string[4];
    }
}

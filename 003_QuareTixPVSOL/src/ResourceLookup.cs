namespace ResourceLookup
{
    /// <summary>
    /// Stand-in for the hidden string table of this assembly, whose texts are missing: each id gives
    /// the fixed token "S" + id.
    /// </summary>
    internal static class ResourceStrings
    {
        internal static string GYV0IT5YRt(int id)
        {
            return "S" + id;
        }
    }
}

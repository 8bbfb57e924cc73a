// Stand-in for the program's hidden string table (StringTable.StringTable.GetString2, also used
// under the aliases Strings and EncodedStrings). The table itself is missing: each id gives a
// fixed token made from the id, the same for every caller. Nothing is decoded.
namespace StringTable
{
    public static class StringTable
    {
        public static string GetString2(int id)
        {
            return "S" + id;
        }
    }
}

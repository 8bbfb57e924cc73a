// Stand-in for the obfuscator's string table of this assembly (the table itself is missing):
// every id gives the fixed token "S" + id. Nothing is decoded here.
namespace PCwwHdQYBiHU8vXlqP
{
    internal class itKcWVAEQ65ii83FyO
    {
        internal static string kD1AKaAejI(int id)
        {
            return "S" + id;
        }
    }
}

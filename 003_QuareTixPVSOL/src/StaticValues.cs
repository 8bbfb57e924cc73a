namespace StaticValues
{
    /// <summary>
    /// Argument names and messages that ProductService.RefName passes to its exceptions.
    /// </summary>
    internal static class Strings
    {
        internal const string path2 = "path";

        internal const string path3 = "path";
    }
}

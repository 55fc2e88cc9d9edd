internal class PathNormalizer
{
    public static System.Collections.IDictionary CreateDictionary() { throw new System.NotSupportedException(); }
    public static string Normalize(string s) { throw new System.NotSupportedException(); }
    public static string YoDIIXpyBAQ(string s) { throw new System.NotSupportedException(); }
}

internal class PathNormalizer
{
    /// <summary>A Hashtable: its indexer gives null for a missing key, as HandlerFactory expects.</summary>
    public static System.Collections.IDictionary CreateDictionary() { return new System.Collections.Hashtable(); }
    public static string Normalize(string s) { throw new System.NotSupportedException(); }
}

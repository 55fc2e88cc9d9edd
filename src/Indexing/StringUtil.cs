namespace Indexing
{
    internal class StringUtil
    {
        /// <summary>Compares two strings for sorting.</summary>
        public static int Compare(string a, string b) { return string.CompareOrdinal(a, b); }
    }
}

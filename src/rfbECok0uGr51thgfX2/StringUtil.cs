namespace rfbECok0uGr51thgfX2
{
    internal class StringUtil
    {
        /// <summary>Compares two strings for sorting.</summary>
        public static int aKD3cYbUkG0(string a, string b) { return string.CompareOrdinal(a, b); }
    }
}

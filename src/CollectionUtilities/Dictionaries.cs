namespace CollectionUtilities
{
    internal class Dictionaries
    {
        public static System.Collections.IDictionary Unmodifiable(System.Collections.IDictionary d) { throw new System.NotSupportedException(); }
    }
}

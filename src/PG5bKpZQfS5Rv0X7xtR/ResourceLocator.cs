namespace PG5bKpZQfS5Rv0X7xtR
{
    internal class ResourceLocator
    {
        public static System.IO.Stream yQeIbtsAnE0(string name) { throw new System.NotSupportedException(); }
    }
}

namespace Xmp
{
    internal class XmpPathParser
    {
        public static XmpPath ExpandPath(string schemaNs, string path) { throw new System.NotSupportedException(); }
    }
}

namespace Xmp
{
    internal class NodeFinder
    {
        public static XmpNode FindNode(XmpNode root, XmpPath path, bool create, object leafOptions) { throw new System.NotSupportedException(); }
        public static XmpNode FindSchemaNode(XmpNode root, string name, bool create) { throw new System.NotSupportedException(); }
    }
}

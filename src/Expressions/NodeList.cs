namespace Expressions
{
    internal class NodeList
    {
        public static Expressions.NodeList FromObject(object o) { throw new System.NotSupportedException(); }
        public object this[int i] { get { throw new System.NotSupportedException(); } }
        public int Count { get; }
    }
}

namespace Collections
{
    /// <summary>A node of SortedTreeMap's red-black tree: links, key, value and colour (true is black).</summary>
    internal class RedBlackNode
    {
        private RedBlackNode left;
        private RedBlackNode right;
        public RedBlackNode Parent;
        public bool Color;
        public System.IComparable Key;
        public object Data;

        public virtual RedBlackNode GetLeft() { return left; }
        public virtual RedBlackNode GetRight() { return right; }
        public virtual void SetLeft(RedBlackNode node) { left = node; }
        public virtual void SetRight(RedBlackNode node) { right = node; }
        public virtual void SetKey(System.IComparable key) { Key = key; }
    }
}

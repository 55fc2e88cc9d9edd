namespace Collections
{
    internal class TreeEnumerator
    {
        public TreeEnumerator(RedBlackNode root, bool keys, bool ascending, RedBlackNode sentinel) { }
    }
}

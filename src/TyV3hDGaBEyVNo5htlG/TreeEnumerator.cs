namespace TyV3hDGaBEyVNo5htlG
{
    internal class TreeEnumerator
    {
        public TreeEnumerator(dHWO1NGgxth9wUJULvB.RedBlackNode root, bool keys, bool ascending, dHWO1NGgxth9wUJULvB.RedBlackNode sentinel) { }
    }
}

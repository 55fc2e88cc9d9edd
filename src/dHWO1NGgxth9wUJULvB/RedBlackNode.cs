namespace dHWO1NGgxth9wUJULvB
{
    internal class RedBlackNode
    {
        public RedBlackNode() { }
        public dHWO1NGgxth9wUJULvB.RedBlackNode Parent;
        public bool Color;
        public System.IComparable Key;
        public object Data;
        public virtual dHWO1NGgxth9wUJULvB.RedBlackNode GetLeft() { throw new System.NotSupportedException(); }
        public virtual dHWO1NGgxth9wUJULvB.RedBlackNode GetRight() { throw new System.NotSupportedException(); }
        public virtual void SetLeft(dHWO1NGgxth9wUJULvB.RedBlackNode node) { throw new System.NotSupportedException(); }
        public virtual void SetRight(dHWO1NGgxth9wUJULvB.RedBlackNode node) { throw new System.NotSupportedException(); }
        public virtual void SetKey(System.IComparable key) { throw new System.NotSupportedException(); }
    }
}

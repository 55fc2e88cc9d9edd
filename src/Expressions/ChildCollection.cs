namespace Expressions
{
    internal class ChildCollection
    {
        public ChildCollection(Expressions.Node[] items) { }
        public virtual void AddOptional(Expressions.Node[] items) { throw new System.NotSupportedException(); }
    }
}

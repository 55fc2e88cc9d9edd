namespace Expressions
{
    internal class NodeView : Expressions.Term
    {
        public NodeView(Expressions.ChildCollection items) { }
    }
}

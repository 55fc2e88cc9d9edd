namespace Expressions
{
    internal abstract class Node
    {
        public abstract Expressions.Term ToTerm();
    }
}

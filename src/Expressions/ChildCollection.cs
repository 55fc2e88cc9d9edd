namespace Expressions
{
    /// <summary>The children of a term: the required ones, then the optional ones that are not null.</summary>
    internal class ChildCollection : System.Collections.Generic.List<Expressions.Node>
    {
        public ChildCollection(Expressions.Node[] items) : base(items) { }

        public virtual void AddOptional(Expressions.Node[] items)
        {
            foreach (Expressions.Node item in items)
            {
                if (item != null)
                {
                    Add(item);
                }
            }
        }
    }
}

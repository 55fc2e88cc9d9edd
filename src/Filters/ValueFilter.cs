namespace Filters
{
    internal abstract class ValueFilter
    {
        public abstract bool Accept(ValueVisitor visitor);
    }
}

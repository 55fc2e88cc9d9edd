namespace Filters
{
    internal class ValueVisitor
    {
        public virtual bool L5RpzeNOpS9(int threshold) { throw new System.NotSupportedException(); }
    }
}

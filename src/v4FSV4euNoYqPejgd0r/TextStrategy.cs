namespace v4FSV4euNoYqPejgd0r
{
    internal class TextStrategy
    {
        public virtual string GetText() { throw new System.NotSupportedException(); }
    }
}

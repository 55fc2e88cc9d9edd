namespace Attributes
{
    internal class IterationOptions
    {
        public IterationOptions() { }
        public virtual bool IsJustChildren() { throw new System.NotSupportedException(); }
        public virtual bool IsOmitQualifiers() { throw new System.NotSupportedException(); }
        public virtual bool IsJustLeafNodes() { throw new System.NotSupportedException(); }
        public virtual bool IsJustLeafName() { throw new System.NotSupportedException(); }
    }
}

namespace Copying
{
    internal class ValueCopyResult
    {
        public object GetResult() { throw new System.NotSupportedException(); }
    }
}

namespace Copying
{
    internal class ValueCopier
    {
        public static Copying.ValueCopyResult Copy(object value, object options) { throw new System.NotSupportedException(); }
    }
}

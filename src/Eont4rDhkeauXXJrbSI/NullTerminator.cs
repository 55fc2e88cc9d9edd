namespace Eont4rDhkeauXXJrbSI
{
    internal class NullTerminator : Wrappers.IStreamWrapper
    {
        public NullTerminator() { }
        public System.IO.Stream Wrap(System.IO.Stream s) { throw new System.NotSupportedException(); }
        public System.IO.Stream Unwrap(System.IO.Stream s) { throw new System.NotSupportedException(); }
    }
}

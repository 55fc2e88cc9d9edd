namespace Codec
{
    /// <summary>The wrapper for the None state: it adds no layer, so both ways give the stream as is.</summary>
    internal class NullTerminator : Wrappers.IStreamWrapper
    {
        public System.IO.Stream Wrap(System.IO.Stream s) { return s; }
        public System.IO.Stream Unwrap(System.IO.Stream s) { return s; }
    }
}

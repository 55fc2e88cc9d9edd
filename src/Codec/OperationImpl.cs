namespace Codec
{
    internal class OperationImpl : Streams.IStreamWriter
    {
        public OperationImpl(PayloadBuffer buffer, OperationKind kind, Vectors.IVector vector) { }
        public void Begin() { throw new System.NotSupportedException(); }
        public void WriteHeader(Streams.HeaderDictionary h) { throw new System.NotSupportedException(); }
        public void End() { throw new System.NotSupportedException(); }
        public void WriteStream(System.IO.Stream output) { throw new System.NotSupportedException(); }
        public void WriteEntry(Streams.XrefEntry x) { throw new System.NotSupportedException(); }
        public void Flush() { throw new System.NotSupportedException(); }
        public void WriteObject(Streams.IWritableObject o) { throw new System.NotSupportedException(); }
        public void WriteFrom(System.IO.Stream s) { throw new System.NotSupportedException(); }
        public byte[] ToBytes() { throw new System.NotSupportedException(); }
    }
}

namespace FJncP7ejC6jEV1Euh0p
{
    internal class OperationImpl : Streams.IStreamWriter
    {
        public OperationImpl(dY1taxZ19uJNRr9gsFq.PayloadBuffer buffer, jhnrOp6SLi9CPan6aj.OperationKind kind, Vectors.IVector vector) { }
        public void Begin() { throw new System.NotSupportedException(); }
        public void WriteHeader(pu53QstvO9xECLm2Z2J.diQ9hBtIeiE4A29C0Ef h) { throw new System.NotSupportedException(); }
        public void End() { throw new System.NotSupportedException(); }
        public void WriteStream(System.IO.Stream output) { throw new System.NotSupportedException(); }
        public void WriteEntry(txBCyi8Fr7RVGuweAHv.aCDy2L8aMhsnNowmUtB x) { throw new System.NotSupportedException(); }
        public void Flush() { throw new System.NotSupportedException(); }
        public void WriteObject(i0IQkV4ob6Vlv9uYv4R.cIRLak4rIOHZvjfRseT o) { throw new System.NotSupportedException(); }
        public void WriteFrom(System.IO.Stream s) { throw new System.NotSupportedException(); }
        public byte[] ToBytes() { throw new System.NotSupportedException(); }
    }
}

internal class CountingStream : System.IO.Stream
{
    public CountingStream(System.IO.Stream inner) { }
    public virtual int GetBytesWritten() { throw new System.NotSupportedException(); }
    public override bool CanRead { get; }
    public override bool CanSeek { get; }
    public override bool CanWrite { get; }
    public override long Length { get; }
    public override long Position { get; set; }
    public override void Flush() { throw new System.NotSupportedException(); }
    public override int Read(byte[] b, int o, int c) { throw new System.NotSupportedException(); }
    public override long Seek(long o, System.IO.SeekOrigin s) { throw new System.NotSupportedException(); }
    public override void SetLength(long v) { throw new System.NotSupportedException(); }
    public override void Write(byte[] b, int o, int c) { throw new System.NotSupportedException(); }
}

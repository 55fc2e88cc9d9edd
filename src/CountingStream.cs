/// <summary>Write-only stream that forwards to the inner stream and counts the bytes written.</summary>
internal class CountingStream : System.IO.Stream
{
    private readonly System.IO.Stream inner;
    private int bytesWritten;

    public CountingStream(System.IO.Stream inner) { this.inner = inner; }
    public virtual int GetBytesWritten() { return bytesWritten; }
    public override bool CanRead { get { return false; } }
    public override bool CanSeek { get { return false; } }
    public override bool CanWrite { get { return inner.CanWrite; } }
    public override long Length { get { throw new System.NotSupportedException(); } }
    public override long Position { get { throw new System.NotSupportedException(); } set { throw new System.NotSupportedException(); } }
    public override void Flush() { inner.Flush(); }
    public override int Read(byte[] b, int o, int c) { throw new System.NotSupportedException(); }
    public override long Seek(long o, System.IO.SeekOrigin s) { throw new System.NotSupportedException(); }
    public override void SetLength(long v) { throw new System.NotSupportedException(); }

    public override void Write(byte[] b, int o, int c)
    {
        // Counted only after the inner write returns, so a write that throws adds nothing.
        inner.Write(b, o, c);
        bytesWritten += c;
    }

    public override void Close()
    {
        // Closing this stream also closes the inner one, so the inner stream must not be used
        // afterwards.
        inner.Close();
        base.Close();
    }
}

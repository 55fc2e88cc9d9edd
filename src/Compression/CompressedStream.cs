using System.IO;
using System.IO.Compression;

namespace Compression
{
    /// <summary>
    /// Writes zlib data (what /FlateDecode reads) to the inner stream: a header, the deflated
    /// bytes and an Adler-32 trailer, which Finish writes. The inner stream stays open.
    /// </summary>
    internal class CompressedStream : Stream
    {
        private readonly Stream inner;
        private readonly DeflateStream deflate;
        /// <summary>
        /// a and b are the two Adler-32 sums. a starts at 1 and b at 0, as the standard requires.
        /// </summary>
        private uint a = 1;
        private uint b;

        public CompressedStream(Stream inner, int level)
        {
            this.inner = inner;
            // 0x78 0x9C is a fixed zlib header meaning deflate with a 32 KB window. 0x789C = 30876
            // = 31 * 996, which passes the header check. The header is the same whatever level is
            // chosen.
            inner.WriteByte(0x78);
            inner.WriteByte(0x9C);
            // leaveOpen is true, so disposing the deflater in Finish does not close inner and the
            // trailer can still be written. A level of 0 stores the data uncompressed; any other
            // level uses Optimal.
            deflate = new DeflateStream(inner, level == 0 ? CompressionLevel.NoCompression : CompressionLevel.Optimal, true);
        }

        /// <summary>Finishes the compressed data and writes the Adler-32 trailer.</summary>
        public virtual void Finish()
        {
            // Disposing writes the final deflate block, so this must come before the trailer.
            // After Finish, further writes throw.
            deflate.Dispose();
            // The trailer is big-endian, with b's 16 bits first, then a's. For the single byte "a"
            // (97), a = b = 98, giving 00 62 00 62.
            inner.Write(new byte[] { (byte)(b >> 8), (byte)b, (byte)(a >> 8), (byte)a }, 0, 4);
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { throw new System.NotSupportedException(); } }
        public override long Position { get { throw new System.NotSupportedException(); } set { throw new System.NotSupportedException(); } }

        public override void Flush()
        {
            // Flushes only the deflated data. The checksum is written by Finish alone.
            deflate.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count) { throw new System.NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new System.NotSupportedException(); }
        public override void SetLength(long value) { throw new System.NotSupportedException(); }

        public override void Write(byte[] buffer, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
            {
                // Taking the modulus after each byte keeps both sums below 65521, so uint never
                // overflows. The sum must cover exactly the bytes handed to deflate on the next
                // line.
                a = (a + buffer[i]) % 65521;
                b = (b + a) % 65521;
            }
            deflate.Write(buffer, offset, count);
        }
    }
}

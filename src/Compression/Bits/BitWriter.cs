/*
 * Packs values of any bit width into a 256-byte buffer and writes it to the stream in 255-byte
 * blocks. In gif mode bits fill each byte from the low bit upward and every block is preceded by
 * its length byte. Otherwise bits fill from the high bit downward with no prefix. The byte
 * position and the free-bit count carry over between WriteBits calls, so Flush must come last to
 * write the final partial byte.
 */
using System.IO;
using System.Runtime.CompilerServices;
using Bootstrap;

namespace Compression.Bits
{
    internal class BitWriter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BitWriter(Stream stream, bool gifMode)
        {
            Bootstrapper.Initialize();
            this.stream = stream;
            this.gifMode = gifMode;
            this.buffer = new byte[256];
            this.bytePosition = 0;
            this.bitsLeft = 8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Flush()
        {
            // The partial byte counts too: at position 3 with 5 bits free, 4 bytes are written.
            int length = this.bytePosition + ((this.bitsLeft == 8) ? 0 : 1);
            if (length > 0)
            {
                if (this.gifMode)
                {
                    this.stream.WriteByte((byte)length);
                }
                this.stream.Write(this.buffer, 0, length);
                this.buffer[0] = 0;
                this.bytePosition = 0;
                this.bitsLeft = 8;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void WriteBits(int value, int bitCount)
        {
            int blockSize = 255;
            do
            {
                // Once byte 254 is full or the position has passed it, 255 bytes are written and
                // the buffer is emptied before more bits go in.
                if ((this.bytePosition == 254 && this.bitsLeft == 0) || this.bytePosition > 254)
                {
                    if (this.gifMode)
                    {
                        this.stream.WriteByte((byte)blockSize);
                    }
                    this.stream.Write(this.buffer, 0, blockSize);
                    this.buffer[0] = 0;
                    this.bytePosition = 0;
                    this.bitsLeft = 8;
                }
                // The remaining bits fit in the current byte. Gif example: with 8 bits free, value
                // 5 in 3 bits ORs in 0x05 and leaves 5 bits free. Then value 3 in 2 bits is
                // shifted by 3, ORs in 0x18 and gives 0x1D.
                if (bitCount <= this.bitsLeft)
                {
                    if (this.gifMode)
                    {
                        this.buffer[this.bytePosition] |= (byte)((value & (1 << bitCount) - 1) << 8 - this.bitsLeft);
                        this.bitsLeft -= bitCount;
                        bitCount = 0;
                    }
                    else
                    {
                        // The same two writes here place 5 at shift 5 (0xA0), then 3 at shift 3
                        // (0x18), giving 0xB8.
                        this.buffer[this.bytePosition] |= (byte)((value & (1 << bitCount) - 1) << this.bitsLeft - bitCount);
                        this.bitsLeft -= bitCount;
                        bitCount = 0;
                    }
                }
                else if (this.gifMode)
                {
                    // The low bits go first, and value is shifted right so the next byte receives
                    // the rest.
                    this.buffer[this.bytePosition] |= (byte)((value & (1 << this.bitsLeft) - 1) << 8 - this.bitsLeft);
                    value >>= this.bitsLeft;
                    bitCount -= this.bitsLeft;
                    // Each new byte is cleared before its first OR, since the buffer is reused
                    // across blocks.
                    this.buffer[++this.bytePosition] = 0;
                    this.bitsLeft = 8;
                }
                else
                {
                    // The high bits go first. With 3 bits free and value 0x1F in 5 bits, 7 fills
                    // this byte and the 2 low bits are masked in on the next pass.
                    int part = (byte)(((uint)value >> (bitCount - this.bitsLeft)) & (uint)((1 << this.bitsLeft) - 1));
                    this.buffer[this.bytePosition] |= (byte)part;
                    bitCount -= this.bitsLeft;
                    this.buffer[++this.bytePosition] = 0;
                    this.bitsLeft = 8;
                }
            }
            while (bitCount != 0);
        }

        private Stream stream;

        private byte[] buffer;

        private int bytePosition;

        private int bitsLeft;

        private bool gifMode;
    }
}

using System.IO;

namespace Shapes
{
    /// <summary>The bytes of a content stream as they are built.</summary>
    internal class ContentBuffer
    {
        private readonly MemoryStream bytes = new MemoryStream();

        /// <summary>
        /// The number goes in as text from NumberFormatter, then through the same byte conversion
        /// as any string.
        /// </summary>
        public ContentBuffer Append(float value)
        {
            return Append(Numbers.NumberFormatter.Format(value));
        }

        /// <summary>
        /// Operators and names reach the stream as the bytes TextEncoder.GetIsoBytes gives for
        /// them.
        /// </summary>
        public ContentBuffer Append(string value)
        {
            return Append(App.Archive.TextEncoder.GetIsoBytes(value));
        }

        /// <summary>
        /// Only the low eight bits of the char are kept, because AppendByte casts to byte. For
        /// example 'A' (0x41) gives one byte 0x41.
        /// </summary>
        public ContentBuffer Append(char value)
        {
            return AppendByte(value);
        }

        public ContentBuffer Append(byte[] value)
        {
            bytes.Write(value, 0, value.Length);
            return this;
        }

        public ContentBuffer AppendByte(int value)
        {
            bytes.WriteByte((byte)value);
            return this;
        }

        public int Size
        {
            // Counts the bytes appended since construction or the last Reset.
            get { return (int)bytes.Length; }
        }

        public void Reset()
        {
            // Empties the stream but keeps this object, so anyone holding it through GetContent
            // sees the empty content.
            bytes.SetLength(0);
        }

        public byte[] ToByteArray()
        {
            // MemoryStream.ToArray copies, so later appends do not change the returned array.
            return bytes.ToArray();
        }

        /// <summary>Writes the bytes built so far to the output.</summary>
        public void WriteTo(Stream output)
        {
            // MemoryStream.WriteTo writes the whole buffer whatever its Position is.
            bytes.WriteTo(output);
        }
    }
}

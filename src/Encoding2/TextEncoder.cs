using System.IO;

namespace Encoding2
{
    /// <summary>
    /// The base of a document writer: the document it writes, its output stream and whether it
    /// is open.
    /// </summary>
    internal class TextEncoder
    {
        protected Configuration.IndexContext pIISU8I7qE;
        protected bool HAGSXNepnX;
        protected Stream os;

        public TextEncoder()
        {
        }

        public TextEncoder(Configuration.IndexContext document, Stream stream)
        {
            pIISU8I7qE = document;
            os = stream;
        }

        /// <summary>The text as bytes, one byte per character (ISO-8859-1).</summary>
        public static byte[] x4jSvhiE7v(string text)
        {
            byte[] bytes = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                bytes[i] = (byte)text[i];
            }
            return bytes;
        }

        public virtual void Open()
        {
            HAGSXNepnX = true;
        }

        public virtual void Close()
        {
            HAGSXNepnX = false;
            os.Close();
        }
    }
}

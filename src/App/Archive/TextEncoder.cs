using System.IO;

namespace App.Archive
{
    /// <summary>
    /// The base of a document writer: the document it writes, its output stream and whether it
    /// is open.
    /// </summary>
    internal class TextEncoder
    {
        protected Configuration.IndexContext document;
        protected bool isOpen;
        protected Stream os;

        public TextEncoder()
        {
        }

        public TextEncoder(Configuration.IndexContext document, Stream stream)
        {
            this.document = document;
            os = stream;
        }

        /// <summary>The text as bytes, one byte per character (ISO-8859-1).</summary>
        public static byte[] GetIsoBytes(string text)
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
            isOpen = true;
        }

        public virtual void Close()
        {
            isOpen = false;
            os.Close();
        }
    }
}

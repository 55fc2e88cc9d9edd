using System.IO;
using Codes;

namespace PdfObjects
{
    /// <summary>
    /// A PDF stream: its dictionary, then its bytes, from rawBytes or else from contentStream.
    /// </summary>
    internal class PageContentBase : ElementBase
    {
        /// <summary>
        /// When both rawBytes and contentStream are set, rawBytes wins.
        /// </summary>
        protected byte[] rawBytes;
        protected MemoryStream contentStream;
        protected bool compressed;
        protected int number;

        public PageContentBase()
        {
        }

        public PageContentBase(byte[] bytes)
        {
            rawBytes = bytes;
            // Length must match the byte count written between stream and endstream; 120 bytes
            // give /Length 120.
            SetEntry(new SymbolCode("Length"), new Metrics.IntegerToken(bytes.Length));
        }

        /// <summary>Puts every entry of the given dictionary into this one.</summary>
        public virtual void PutAll(object value)
        {
            // A non-dictionary argument, null included, is ignored. Keys already present keep
            // their position but take the other's value.
            ElementBase other = value as ElementBase;
            if (other != null)
            {
                foreach (SymbolCode key in other.Keys)
                {
                    SetEntry(key, other.GetEntry(key));
                }
            }
        }

        /// <summary>Records the object number.</summary>
        public virtual void SetObjectNumber(int objectNumber)
        {
            number = objectNumber;
        }

        public override void ToPdf(App.Archive.ArchiveReader writer, Stream os)
        {
            base.ToPdf(writer, os);
            // With neither source set, the stream body is empty.
            byte[] bytes = rawBytes ?? (contentStream == null ? new byte[0] : contentStream.ToArray());
            byte[] head = App.Archive.TextEncoder.GetIsoBytes("\nstream\n");
            os.Write(head, 0, head.Length);
            os.Write(bytes, 0, bytes.Length);
            byte[] tail = App.Archive.TextEncoder.GetIsoBytes("\nendstream");
            os.Write(tail, 0, tail.Length);
        }
    }
}

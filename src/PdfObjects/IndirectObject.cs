using System.IO;

namespace PdfObjects
{
    /// <summary>An indirect object: a token under an object number, written "n g obj ... endobj".</summary>
    internal class IndirectObject
    {
        /// <summary>
        /// The reference supplies the header numbers; the value is the body written between the
        /// header and "endobj".
        /// </summary>
        private readonly TextStyle reference;
        private readonly Token value;

        public IndirectObject(TextStyle reference, Token value)
        {
            this.reference = reference;
            this.value = value;
        }

        public virtual TextStyle GetIndirectReference()
        {
            return reference;
        }

        public virtual void WriteTo(App.Archive.ArchiveReader writer, Stream os)
        {
            // Number 12 with generation 0 gives "12 0 obj\n", then the value, then "\nendobj\n".
            byte[] head = App.Archive.TextEncoder.GetIsoBytes(reference.Number + " " + reference.Generation + " obj\n");
            os.Write(head, 0, head.Length);
            value.ToPdf(writer, os);
            byte[] tail = App.Archive.TextEncoder.GetIsoBytes("\nendobj\n");
            os.Write(tail, 0, tail.Length);
        }
    }
}

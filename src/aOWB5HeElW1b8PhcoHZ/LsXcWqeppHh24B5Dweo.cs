using System.IO;
using aiNgXtkCa6YPjFSog44;
using h37xL1N1ML8VkuqBvZB;

namespace aOWB5HeElW1b8PhcoHZ
{
    /// <summary>An indirect object: a token under an object number, written "n g obj ... endobj".</summary>
    internal class LsXcWqeppHh24B5Dweo
    {
        private readonly TextStyle reference;
        private readonly Token value;

        public LsXcWqeppHh24B5Dweo(TextStyle reference, Token value)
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
            byte[] head = Encoding2.TextEncoder.x4jSvhiE7v(reference.Number + " " + reference.Generation + " obj\n");
            os.Write(head, 0, head.Length);
            value.ToPdf(writer, os);
            byte[] tail = Encoding2.TextEncoder.x4jSvhiE7v("\nendobj\n");
            os.Write(tail, 0, tail.Length);
        }
    }
}

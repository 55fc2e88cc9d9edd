using System.IO;

namespace PdfObjects
{
    /// <summary>
    /// A PDF object. Each kind writes its own PDF syntax: by default the bytes of GetBytes.
    /// </summary>
    internal class Token
    {
        public virtual byte[] GetBytes()
        {
            return App.Archive.TextEncoder.GetIsoBytes(ToString());
        }

        public virtual void ToPdf(App.Archive.ArchiveReader writer, Stream os)
        {
            byte[] bytes = GetBytes();
            os.Write(bytes, 0, bytes.Length);
        }
    }
}

using System.IO;
using aiNgXtkCa6YPjFSog44;
using Codes;
using NscjvAkA6Zx84q5kCkD;

namespace QCIacAkFemVRGPylCdU
{
    /// <summary>
    /// A PDF stream: its dictionary, then its bytes, from OESmCXviej or else from oy7mK57Nke.
    /// </summary>
    internal class PageContentBase : ElementBase
    {
        protected byte[] OESmCXviej;
        protected MemoryStream oy7mK57Nke;
        protected bool XvWmHMiqBo;
        protected int number;

        public PageContentBase()
        {
        }

        public PageContentBase(byte[] bytes)
        {
            OESmCXviej = bytes;
            SetEntry(new SymbolCode("Length"), new Metrics.IntegerToken(bytes.Length));
        }

        /// <summary>Puts every entry of the given dictionary into this one.</summary>
        public virtual void ApZpzhCxk7t(object value)
        {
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
        public virtual void Tf8pzmMUBtu(int objectNumber)
        {
            number = objectNumber;
        }

        public override void ToPdf(App.Archive.ArchiveReader writer, Stream os)
        {
            base.ToPdf(writer, os);
            byte[] bytes = OESmCXviej ?? (oy7mK57Nke == null ? new byte[0] : oy7mK57Nke.ToArray());
            byte[] head = Encoding2.TextEncoder.x4jSvhiE7v("\nstream\n");
            os.Write(head, 0, head.Length);
            os.Write(bytes, 0, bytes.Length);
            byte[] tail = Encoding2.TextEncoder.x4jSvhiE7v("\nendstream");
            os.Write(tail, 0, tail.Length);
        }
    }
}

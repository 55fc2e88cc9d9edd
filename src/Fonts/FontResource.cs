namespace Fonts
{
    internal class FontResource
    {
        public FontResource(object first, byte[] data, FontSource source) { }
        public Codes.SymbolCode FontName;
        public virtual void SetStandard(bool standard) { throw new System.NotSupportedException(); }
        public virtual PdfObjects.Token GetObject() { throw new System.NotSupportedException(); }
    }
}

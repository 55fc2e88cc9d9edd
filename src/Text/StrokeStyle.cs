namespace Text
{
    internal class StrokeStyle
    {
        public virtual void AddFont(Codes.SymbolCode name, PdfObjects.Token fontRef) { throw new System.NotSupportedException(); }
    }
}

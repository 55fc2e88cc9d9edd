namespace AOfZvx3q0q3KJKBEqTX
{
    internal class PdfTransformMatrix : aiNgXtkCa6YPjFSog44.Token
    {
        public PdfTransformMatrix(string literal) { }
    }
}

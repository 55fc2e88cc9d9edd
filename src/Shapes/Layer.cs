namespace Shapes
{
    internal class Layer
    {
        public PdfObjects.Token qsEwH8Ellum() { throw new System.NotSupportedException(); }
    }
}

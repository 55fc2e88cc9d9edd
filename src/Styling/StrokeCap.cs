namespace Styling
{
    internal class StrokeCap : PdfObjects.Token
    {
    }
}

namespace Converters
{
    internal class ConversionResult
    {
    }
}

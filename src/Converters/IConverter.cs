/*
 * Declares a converter that turns key material of a given segment kind into a result.
 */
using Segments;

namespace Converters
{
    internal interface IConverter
    {
        ConversionResult Convert(KeyMaterial material, SegmentKind kind);
    }
}

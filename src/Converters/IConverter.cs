using HoLwEt1PObxOTLHmxlr;
using YEl0kCOrdN0Xg5JorE8;
using ConversionResult = Htp9MbYjBmyjgq8cQQR.Y1u9YAY0OsxHmqXu112;

namespace Converters
{
    /// <summary>
    /// Converts key material for a given segment kind.
    /// </summary>
    internal interface IConverter
    {
        ConversionResult Convert(KeyMaterial material, SegmentKind kind);
    }
}

namespace Segments
{
    internal class SegmentKind
    {
    }
}

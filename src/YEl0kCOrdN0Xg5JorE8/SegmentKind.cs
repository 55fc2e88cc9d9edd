namespace YEl0kCOrdN0Xg5JorE8
{
    internal class SegmentKind
    {
    }
}

namespace Segmentation
{
    internal class SegmentResult
    {
    }
}

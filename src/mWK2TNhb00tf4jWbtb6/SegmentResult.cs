namespace mWK2TNhb00tf4jWbtb6
{
    internal class SegmentResult
    {
    }
}

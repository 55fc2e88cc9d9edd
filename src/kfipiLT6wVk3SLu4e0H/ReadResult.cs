namespace kfipiLT6wVk3SLu4e0H
{
    internal class ReadResult
    {
    }
}

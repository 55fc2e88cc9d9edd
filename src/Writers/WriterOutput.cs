namespace Writers
{
    internal class WriterOutput
    {
    }
}

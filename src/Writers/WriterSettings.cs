namespace Writers
{
    internal class WriterSettings
    {
    }
}

namespace Legacy
{
    internal class ProcessingContext
    {
    }
}

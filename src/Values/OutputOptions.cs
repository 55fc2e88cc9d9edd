namespace Values
{
    internal class OutputOptions
    {
    }
}

namespace dHgV8HcoRgAO8W5Fw3j
{
    internal class rOsmmOcrTrOHbkXMYQo
    {
    }
}

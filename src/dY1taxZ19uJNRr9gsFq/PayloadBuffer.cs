namespace dY1taxZ19uJNRr9gsFq
{
    internal class PayloadBuffer
    {
    }
}

namespace Codec
{
    internal class PayloadBuffer
    {
    }
}

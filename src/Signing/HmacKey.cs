namespace Signing
{
    internal class HmacKey : IKeySource
    {
    }
}

namespace Signing
{
    internal class RsaKey : IKeySource
    {
    }
}

namespace Signing
{
    internal class EcdsaKey : IKeySource
    {
    }
}

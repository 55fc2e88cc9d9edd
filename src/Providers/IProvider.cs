
/*
 * Declares a provider that returns a key pair.
 */
namespace Providers
{
    internal interface IProvider
    {
        KeyPair GetKeyPair();
    }
}

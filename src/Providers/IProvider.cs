using KeyPair = dHgV8HcoRgAO8W5Fw3j.rOsmmOcrTrOHbkXMYQo;

namespace Providers
{
    /// <summary>
    /// Supplies a key pair.
    /// </summary>
    internal interface IProvider
    {
        KeyPair GetKeyPair();
    }
}

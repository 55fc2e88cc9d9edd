namespace Identifiers
{
    internal class KnownAlgorithms
    {
        public static Identifiers.ObjectIdentifier PaddedEncryption;
    }
}

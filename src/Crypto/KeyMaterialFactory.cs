namespace Crypto
{
    internal class KeyMaterialFactory
    {
        public static KeyMaterial Create(string algorithm, byte[] keyBytes) { throw new System.NotSupportedException(); }
    }
}

namespace App.Cipher
{
    internal class CipherParameters
    {
        public CipherParameters(IKeySource key, byte[] iv) { }
    }
}

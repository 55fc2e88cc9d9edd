namespace App.Cipher
{
    internal class CipherCore : App.Cipher.ICipher
    {
        public CipherCore() { }
    }
}

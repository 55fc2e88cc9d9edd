namespace App.Cipher
{
    internal class CipherMode : App.Cipher.ICipher
    {
        public CipherMode(App.Cipher.ICipher engine) { }
    }
}

namespace App.Cipher
{
    internal interface ICipher
    {
    }
}

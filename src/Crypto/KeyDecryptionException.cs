namespace Crypto
{
    internal class KeyDecryptionException : System.Exception
    {
        /// <summary>
        /// Keeps the cause as InnerException.
        /// </summary>
        public KeyDecryptionException(string message, System.Exception inner) : base(message, inner) { }
    }
}

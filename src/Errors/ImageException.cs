namespace Errors
{
    internal class ImageException : System.Exception
    {
        public ImageException(string message) : base(message) { }
    }
}

namespace Formatting
{
    internal class MessageFormatter
    {
        public static string AV7a5hWCZB(string format, object[] args) { throw new System.NotSupportedException(); }
        public static string Format(string format, object[] args) { throw new System.NotSupportedException(); }
    }
}

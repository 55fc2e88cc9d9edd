namespace Formatting
{
    internal class MessageFormatter
    {
        /// <summary>
        /// Formats with the current culture. A placeholder index past the end of args throws
        /// FormatException.
        /// </summary>
        public static string Format(string format, object[] args) { return string.Format(format, args); }
    }
}

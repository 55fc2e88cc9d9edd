namespace Formatting
{
    internal class MessageFormatter
    {
        /// <summary>Format under its other name.</summary>
        public static string AV7a5hWCZB(string format, object[] args) { return Format(format, args); }
        public static string Format(string format, object[] args) { return string.Format(format, args); }
    }
}

namespace PG5bKpZQfS5Rv0X7xtR
{
    internal class ResourceLocator
    {
        /// <summary>The embedded resource of that name, or null when there is none.</summary>
        public static System.IO.Stream yQeIbtsAnE0(string name) { return typeof(ResourceLocator).Assembly.GetManifestResourceStream(name); }
    }
}

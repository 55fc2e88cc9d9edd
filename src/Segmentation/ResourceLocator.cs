namespace Segmentation
{
    internal class ResourceLocator
    {
        /// <summary>The embedded resource of that name, or null when there is none.</summary>
        public static System.IO.Stream GetStream(string name) { return typeof(ResourceLocator).Assembly.GetManifestResourceStream(name); }
    }
}

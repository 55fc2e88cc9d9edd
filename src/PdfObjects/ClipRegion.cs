namespace PdfObjects
{
    internal class ClipRegion
    {
        /// <summary>
        /// The body is empty and other is never read, so null is accepted.
        /// </summary>
        public ClipRegion(ClipRegion other) { }
    }
}

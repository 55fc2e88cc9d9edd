namespace App.Rendering
{
    internal class ImageElement : Element2
    {
        /// <summary>
        /// Type tells the element kinds apart: 1 is text, 2 is a shape, 3 is an image. A new
        /// element subclass needs a value of its own.
        /// </summary>
        public ImageElement() { Type = 3; }
    }
}

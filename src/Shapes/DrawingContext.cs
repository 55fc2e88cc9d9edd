using App.Archive;
using Codes;
using Imaging;
using PdfObjects;

namespace Shapes
{
    /// <summary>
    /// The content of one page as it is drawn: its operators, and the images that it names in
    /// its resources.
    /// </summary>
    internal class DrawingContext
    {
        /// <summary>
        /// CreateEmpty passes this writer on, so every context made from this one adds its images
        /// to the same writer.
        /// </summary>
        protected ArchiveReader writer;
        /// <summary>
        /// Maps each /ImN name to the reference the writer returned for that image.
        /// </summary>
        protected ElementBase xObjects = new ElementBase();

        public DrawingContext(ArchiveReader writer)
        {
            this.writer = writer;
            // Size and GetContent read TextBuilder, so it is set before anything can draw.
            TextBuilder = new ContentBuffer();
        }

        /// <summary>A new, empty context on the same writer.</summary>
        public virtual DrawingContext CreateEmpty()
        {
            // Only the writer carries over. Content and image names start empty.
            return new DrawingContext(writer);
        }

        public virtual void Reset()
        {
            TextBuilder.Reset();
            // A new dictionary instead of a cleared one, so resources returned earlier by
            // GetResources keep their images.
            xObjects = new ElementBase();
        }

        /// <summary>Draws the image at its absolute position with its scaled size.</summary>
        public virtual void AddImage(ImageBase image)
        {
            // The matrix [w 0 0 h x y] stretches the unit image square to w by h and moves it to
            // x, y. For example, a 595 by 842 image at 0, 0 writes "q 595 0 0 842 0 0 cm /ImN Do
            // Q".
            Emit(image, image.GetScaledWidth(), 0f, 0f, image.GetScaledHeight(), image.GetAbsoluteX(), image.GetAbsoluteY(), false);
        }

        /// <summary>
        /// Draws the image under the matrix [a b c d e f]; the writer adds the image once, and
        /// this page names it in its resources.
        /// </summary>
        public virtual void Emit(ImageBase image, float a, float b, float c, float d, float e, float f, bool inline)
        {
            TextStyle reference = writer.AddImage(image);
            // The name comes from the reference number, so number 7 gives /Im7, and equal numbers
            // give the same key.
            SymbolCode name = new SymbolCode("Im" + reference.Number);
            // The name goes into the page's resources before the Do operator below refers to it.
            xObjects.SetEntry(name, reference);
            // q and Q save and restore the graphics state, so this cm matrix does not carry into
            // later drawing.
            TextBuilder.Append("q ").Append(a).Append(' ').Append(b).Append(' ').Append(c).Append(' ').Append(d).Append(' ')
                .Append(e).Append(' ').Append(f).Append(" cm ").Append(name.GetBytes()).Append(" Do Q\n");
        }

        /// <summary>The page's resources: the images it draws.</summary>
        internal virtual ElementBase GetResources()
        {
            ElementBase resources = new ElementBase();
            // XObject is set only when the page draws an image, so a page without images gets an
            // empty resources dictionary.
            if (xObjects.Keys.Count > 0)
            {
                resources.SetEntry(new SymbolCode("XObject"), xObjects);
            }
            return resources;
        }

        public virtual int Size
        {
            // Counts content bytes only. Image resources are not included.
            get { return TextBuilder.Size; }
        }

        public virtual ContentBuffer GetContent()
        {
            // Returns the live buffer, not a copy. Appends made through it land on this page.
            return TextBuilder;
        }

        public virtual ArchiveReader GetWriter()
        {
            return writer;
        }
        public virtual void SetFillColor(App.Rendering.Brush brush) { throw new System.NotSupportedException(); }
        public virtual void SetStrokeColor(App.Rendering.Brush brush) { throw new System.NotSupportedException(); }
        public virtual void SetLineWidth(float width) { throw new System.NotSupportedException(); }
        public virtual void SetLineDash(float phase) { throw new System.NotSupportedException(); }
        public virtual void SetLineDash(float unitsOn, float phase) { throw new System.NotSupportedException(); }
        public virtual void SetLineDash(float unitsOn, float unitsOff, float phase) { throw new System.NotSupportedException(); }
        public virtual void SetLiteral(string literal) { throw new System.NotSupportedException(); }
        public virtual void SaveState() { throw new System.NotSupportedException(); }
        public virtual void RestoreState() { throw new System.NotSupportedException(); }
        public virtual void SetVisibility(int value) { throw new System.NotSupportedException(); }
        public virtual void SetLineCap(int style) { throw new System.NotSupportedException(); }
        public ContentBuffer TextBuilder;
        public object Source;
        public object Context;
        internal virtual Text.StrokeStyle GetStyle() { throw new System.NotSupportedException(); }
        public virtual DrawingContext Clone() { throw new System.NotSupportedException(); }
        public virtual void ApplyStyle(Fonts.FontSource source, float size) { throw new System.NotSupportedException(); }
        public virtual void EnsureState() { throw new System.NotSupportedException(); }
        public GraphicState State;
        public FontCache FontCache;
        public object Position;
        public object Brush;
        public Geometry.IndexOptions Options;
        public object Angle;
        public object Opacity;
        public PdfObjects.ClipRegion Clip;
        public int Separator;
    }
}

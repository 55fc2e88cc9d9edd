namespace Geometry
{
    /// <summary>
    /// A rectangle in points, given by its lower-left and upper-right corners; a page size is one
    /// with its lower-left corner at the origin.
    /// </summary>
    internal class IndexOptions
    {
        private float llx;
        private float lly;
        private float urx;
        private float ury;
        private int rotation;

        public IndexOptions(float llx, float lly, float urx, float ury)
        {
            this.llx = llx;
            this.lly = lly;
            this.urx = urx;
            this.ury = ury;
        }

        public IndexOptions(IndexOptions other)
            : this(other.llx, other.lly, other.urx, other.ury)
        {
            rotation = other.rotation;
        }

        public float Width
        {
            get { return urx - llx; }
        }

        public float Height
        {
            get { return ury - lly; }
        }

        /// <summary>The rotation in degrees.</summary>
        public virtual int GetRotation()
        {
            return rotation;
        }

        /// <summary>The top edge: the shift that a page turned by 90 degrees needs.</summary>
        public virtual float GetTop()
        {
            return ury;
        }

        /// <summary>The right edge: the shift that a page turned by 270 degrees needs.</summary>
        public virtual float GetRight()
        {
            return urx;
        }
    }
}

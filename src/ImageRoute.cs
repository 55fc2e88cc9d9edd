internal class ImageRoute
{
    public virtual byte[] E03pKg3TjhQ() { throw new System.NotSupportedException(); }
    public virtual object AcuwHpmCIFW() { throw new System.NotSupportedException(); }
    public virtual object awXw1mR5sKH() { throw new System.NotSupportedException(); }
}

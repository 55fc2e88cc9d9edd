internal class ImageRoute
{
    public virtual byte[] GetEncoded() { throw new System.NotSupportedException(); }
    public virtual object GetIssuer() { throw new System.NotSupportedException(); }
    public virtual object GetSerialNumber() { throw new System.NotSupportedException(); }
}

internal class SignatureOptions
{
    public SignatureOptions() { }
    public virtual string GetAlgorithm() { throw new System.NotSupportedException(); }
    public virtual string mWawuYMdKWc() { throw new System.NotSupportedException(); }
    public virtual byte[] Sign(byte[] data) { throw new System.NotSupportedException(); }
}

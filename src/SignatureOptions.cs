internal class SignatureOptions
{
    public SignatureOptions() { }
    public virtual string N2ZwugXBrbl() { throw new System.NotSupportedException(); }
    public virtual string mWawuYMdKWc() { throw new System.NotSupportedException(); }
    public virtual byte[] WoXwmzs7yS7(byte[] data) { throw new System.NotSupportedException(); }
}

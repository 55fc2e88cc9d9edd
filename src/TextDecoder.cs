/// <summary>Encoding that forwards to the framework encoding EncodingResolver.Resolve picked.</summary>
internal class TextDecoder : System.Text.Encoding
{
    /// <summary>
    /// Every count and conversion below comes from this encoding.
    /// </summary>
    private readonly System.Text.Encoding inner;

    /// <summary>
    /// encoding must not be null, because each override calls into it.
    /// </summary>
    public TextDecoder(System.Text.Encoding encoding) { inner = encoding; }
    /// <summary>
    /// Members not overridden here keep System.Text.Encoding's own behaviour, not inner's.
    /// </summary>
    public override int GetByteCount(char[] c, int i, int n) { return inner.GetByteCount(c, i, n); }
    public override int GetBytes(char[] c, int ci, int cn, byte[] b, int bi) { return inner.GetBytes(c, ci, cn, b, bi); }
    public override int GetCharCount(byte[] b, int i, int n) { return inner.GetCharCount(b, i, n); }
    public override int GetChars(byte[] b, int bi, int bn, char[] c, int ci) { return inner.GetChars(b, bi, bn, c, ci); }
    public override int GetMaxByteCount(int n) { return inner.GetMaxByteCount(n); }
    public override int GetMaxCharCount(int n) { return inner.GetMaxCharCount(n); }
}

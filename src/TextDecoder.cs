internal class TextDecoder : System.Text.Encoding
{
    public TextDecoder(object encoding) { }
    public override int GetByteCount(char[] c, int i, int n) { throw new System.NotSupportedException(); }
    public override int GetBytes(char[] c, int ci, int cn, byte[] b, int bi) { throw new System.NotSupportedException(); }
    public override int GetCharCount(byte[] b, int i, int n) { throw new System.NotSupportedException(); }
    public override int GetChars(byte[] b, int bi, int bn, char[] c, int ci) { throw new System.NotSupportedException(); }
    public override int GetMaxByteCount(int n) { throw new System.NotSupportedException(); }
    public override int GetMaxCharCount(int n) { throw new System.NotSupportedException(); }
}

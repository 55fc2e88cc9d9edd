internal class EncodingResolver
{
    /// <summary>The framework encoding of that name; UTF-8 when none is set.</summary>
    public static System.Text.Encoding Resolve(string encoding)
    {
        return System.Text.Encoding.GetEncoding(encoding ?? "UTF-8");
    }
}

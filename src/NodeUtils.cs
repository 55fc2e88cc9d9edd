internal class NodeUtils
{
    /// <summary>
    /// Always throws NotSupportedException, so no caller may reach it.
    /// </summary>
    public static void NormalizeLangArray(Xmp.XmpNode node) { throw new System.NotSupportedException(); }
}

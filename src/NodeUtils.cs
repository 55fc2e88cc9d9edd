internal class NodeUtils
{
    public static void NormalizeLangArray(XmpNode node) { throw new System.NotSupportedException(); }
}

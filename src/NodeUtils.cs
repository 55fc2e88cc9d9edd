internal class NodeUtils
{
    public static void NormalizeLangArray(WZHKyEOhAMAnxc3ZCAe.AcOfXWOvPQLBQ8a6e9J node) { throw new System.NotSupportedException(); }
}

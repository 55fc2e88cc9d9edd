namespace rfbECok0uGr51thgfX2
{
    internal class StringUtil
    {
        public static int aKD3cYbUkG0(string a, string b) { throw new System.NotSupportedException(); }
    }
}

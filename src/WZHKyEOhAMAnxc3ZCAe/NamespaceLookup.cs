namespace WZHKyEOhAMAnxc3ZCAe
{
    internal class NamespaceLookup
    {
        public string YElwuTNsf8j(string prefix) { throw new System.NotSupportedException(); }
    }
}

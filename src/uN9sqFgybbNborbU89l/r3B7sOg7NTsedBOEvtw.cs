namespace uN9sqFgybbNborbU89l
{
    internal class r3B7sOg7NTsedBOEvtw
    {
        public static WZHKyEOhAMAnxc3ZCAe.NamespaceLookup jApIYgju2A8() { throw new System.NotSupportedException(); }
    }
}

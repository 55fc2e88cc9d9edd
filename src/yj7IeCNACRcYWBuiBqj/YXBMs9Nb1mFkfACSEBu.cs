namespace yj7IeCNACRcYWBuiBqj
{
    internal class YXBMs9Nb1mFkfACSEBu
    {
        public YXBMs9Nb1mFkfACSEBu() { }
    }
}

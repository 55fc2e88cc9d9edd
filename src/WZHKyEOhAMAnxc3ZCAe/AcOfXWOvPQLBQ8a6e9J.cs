namespace WZHKyEOhAMAnxc3ZCAe
{
    internal class AcOfXWOvPQLBQ8a6e9J
    {
        public string Name;
        public string Value;
        public WZHKyEOhAMAnxc3ZCAe.AcOfXWOvPQLBQ8a6e9J Parent;
        public virtual nIeHUqMHZb27ARkgoYO.OutputOptions VF8pJXYiDHt() { throw new System.NotSupportedException(); }
        public virtual System.Collections.IEnumerator xHxweju2PcK() { throw new System.NotSupportedException(); }
        public virtual System.Collections.IEnumerator zAQwee4rffG() { throw new System.NotSupportedException(); }
        public virtual bool aIiweFC7b9j() { throw new System.NotSupportedException(); }
        public virtual bool GvJweQ9T48E() { throw new System.NotSupportedException(); }
    }
}

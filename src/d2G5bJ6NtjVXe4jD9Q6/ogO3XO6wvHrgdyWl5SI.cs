namespace d2G5bJ6NtjVXe4jD9Q6
{
    internal class ogO3XO6wvHrgdyWl5SI
    {
        public ogO3XO6wvHrgdyWl5SI(string qname) { }
        public virtual string AL9wwHg2aEV() { throw new System.NotSupportedException(); }
    }
}

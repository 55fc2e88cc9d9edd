namespace dBJFIZVgi3hsy9xcE3L
{
    internal class Q5RfrcVFeVCjkDnxXN3
    {
        public static WZHKyEOhAMAnxc3ZCAe.AcOfXWOvPQLBQ8a6e9J Br2E8Q1Smk(WZHKyEOhAMAnxc3ZCAe.AcOfXWOvPQLBQ8a6e9J root, nV9GxIOIFmTQR394OhG.Vy4w4ROSsvK9f65Jvob path, bool create, object leafOptions) { throw new System.NotSupportedException(); }
        public static WZHKyEOhAMAnxc3ZCAe.AcOfXWOvPQLBQ8a6e9J Hr4EReVuNf(WZHKyEOhAMAnxc3ZCAe.AcOfXWOvPQLBQ8a6e9J root, string name, bool create) { throw new System.NotSupportedException(); }
    }
}

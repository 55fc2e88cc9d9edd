namespace m4WwlYX1qTG6sNfQRsp
{
    internal class IbKTNFXP7RVF4hvXAGP
    {
        public static nV9GxIOIFmTQR394OhG.Vy4w4ROSsvK9f65Jvob wQQ3YuHPOEb(string schemaNs, string path) { throw new System.NotSupportedException(); }
    }
}

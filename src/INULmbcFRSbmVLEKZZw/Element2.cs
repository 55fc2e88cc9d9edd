namespace INULmbcFRSbmVLEKZZw
{
    internal class Element2
    {
        public int Type;
    }
}

namespace yhs4qDKT8vXdx1ES2rm
{
    internal class Document
    {
        public WZHKyEOhAMAnxc3ZCAe.AcOfXWOvPQLBQ8a6e9J Root;
    }
}

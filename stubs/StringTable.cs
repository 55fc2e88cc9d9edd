// Stand-in for the library's hidden string table. The real table is not part of the source, and
// its texts are kept from the reader on purpose: this class holds none of them and decodes
// nothing. Each lookup answers with a placeholder made from the index alone (the index in
// decimal), so any text or name taken from here is not the real one.
namespace Resources
{
    internal class StringTable
    {
        public static string GetString(int index)
        {
            return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

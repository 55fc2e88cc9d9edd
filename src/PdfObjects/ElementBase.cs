using System.Collections.Generic;
using System.IO;
using Codes;

namespace PdfObjects
{
    /// <summary>
    /// A PDF dictionary; its entries are written in the order they were first put.
    /// </summary>
    internal class ElementBase : Token
    {
        /// <summary>
        /// keys fixes the write order and entries holds the values. Each key is listed once, and
        /// only while entries has it.
        /// </summary>
        private readonly List<SymbolCode> keys = new List<SymbolCode>();
        private readonly Dictionary<SymbolCode, Token> entries = new Dictionary<SymbolCode, Token>();

        public ElementBase()
        {
        }

        /// <summary>Puts an entry; a null value removes it.</summary>
        public virtual void SetEntry(SymbolCode key, Token value)
        {
            if (value == null)
            {
                // List.Remove drops only the first match, which is enough because a key is never
                // listed twice.
                keys.Remove(key);
                entries.Remove(key);
                return;
            }
            // Replacing the value of an existing key keeps the key's original position.
            if (!entries.ContainsKey(key))
            {
                keys.Add(key);
            }
            entries[key] = value;
        }

        public virtual Token GetEntry(SymbolCode key)
        {
            Token value;
            // A missing key leaves value null, so callers get null.
            entries.TryGetValue(key, out value);
            return value;
        }

        public virtual ElementBase GetAsDict(SymbolCode key)
        {
            return GetEntry(key) as ElementBase;
        }

        public virtual IList<SymbolCode> Keys
        {
            get { return keys.AsReadOnly(); }
        }

        public override void ToPdf(App.Archive.ArchiveReader writer, Stream os)
        {
            os.WriteByte((byte)'<');
            os.WriteByte((byte)'<');
            foreach (SymbolCode key in keys)
            {
                key.ToPdf(writer, os);
                os.WriteByte((byte)' ');
                entries[key].ToPdf(writer, os);
                // Every entry ends in a newline, so one entry writes as "<</Type /Page\n>>" and an
                // empty dictionary as "<<>>".
                os.WriteByte((byte)'\n');
            }
            os.WriteByte((byte)'>');
            os.WriteByte((byte)'>');
        }
    }
}

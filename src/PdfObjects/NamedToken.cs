using System.Text;

namespace PdfObjects
{
    /// <summary>A PDF string, written as a literal in parentheses.</summary>
    internal class NamedToken : Token
    {
        private readonly string text;
        private readonly string encoding;

        public NamedToken(string name)
        {
            text = name;
        }

        public NamedToken(string text, string encoding)
        {
            this.text = text;
            this.encoding = encoding;
        }

        public override byte[] GetBytes()
        {
            StringBuilder literal = new StringBuilder("(");
            foreach (char c in text)
            {
                // Parentheses and backslashes are escaped so the literal's parentheses stay
                // balanced, e.g. a(b becomes (a\(b).
                if (c == '(' || c == ')' || c == '\\')
                {
                    literal.Append('\\');
                }
                literal.Append(c);
            }
            // All other characters, including line breaks, are written unescaped.
            return App.Archive.TextEncoder.GetIsoBytes(literal.Append(')').ToString());
        }

        public override string ToString()
        {
            return text;
        }
    }
}

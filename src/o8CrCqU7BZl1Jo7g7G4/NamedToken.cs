using System.Text;

namespace o8CrCqU7BZl1Jo7g7G4
{
    /// <summary>A PDF string, written as a literal in parentheses.</summary>
    internal class NamedToken : aiNgXtkCa6YPjFSog44.Token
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
                if (c == '(' || c == ')' || c == '\\')
                {
                    literal.Append('\\');
                }
                literal.Append(c);
            }
            return Encoding2.TextEncoder.x4jSvhiE7v(literal.Append(')').ToString());
        }

        public override string ToString()
        {
            return text;
        }
    }
}

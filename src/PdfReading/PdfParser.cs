using System.IO;
using System.Text;
using PdfObjects;
using Codes;
using Metrics;

namespace PdfReading
{
    /// <summary>Reads PDF objects from bytes, starting at <see cref="Position"/>.</summary>
    internal class PdfParser
    {
        /// <summary>
        /// Code page 28591 maps each byte to the char of the same value, so string indexes equal
        /// byte offsets.
        /// </summary>
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private readonly byte[] data;
        /// <summary>
        /// Index of the next unread byte. Callers set it directly to jump to an offset.
        /// </summary>
        internal int Position;

        internal PdfParser(byte[] data, int position)
        {
            this.data = data;
            Position = position;
        }

        /// <summary>Skips white space and comments.</summary>
        internal void SkipSpace()
        {
            while (Position < data.Length)
            {
                byte b = data[Position];
                if (b == '%')
                {
                    // A comment runs up to the line break, which the loop then skips as white
                    // space.
                    while (Position < data.Length && data[Position] != '\n' && data[Position] != '\r')
                    {
                        Position++;
                    }
                }
                else if (IsSpace(b))
                {
                    Position++;
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>The next run of regular characters, after white space: a number or a keyword.</summary>
        internal string ReadWord()
        {
            SkipSpace();
            int start = Position;
            // Stops at white space or a delimiter, so it returns an empty string when it starts on
            // a delimiter or at the end.
            while (Position < data.Length && !IsSpace(data[Position]) && "()<>[]{}/%".IndexOf((char)data[Position]) < 0)
            {
                Position++;
            }
            return Latin1.GetString(data, start, Position - start);
        }

        internal int ReadInt()
        {
            // Throws FormatException when the word is not a whole number.
            return int.Parse(ReadWord());
        }

        /// <summary>The next object; "n g R" gives a reference.</summary>
        internal Token ReadObject()
        {
            SkipSpace();
            if (Position >= data.Length)
            {
                throw new EndOfStreamException();
            }
            byte b = data[Position];
            if (b == '/')
            {
                Position++;
                return new SymbolCode(ReadName());
            }
            if (b == '(')
            {
                return new Binary.BytesToken(ReadLiteral());
            }
            if (b == '[')
            {
                Position++;
                PdfArray array = new PdfArray();
                // Reads items until ']'. An array with no closing bracket ends in an exception at
                // the end of the data.
                for (SkipSpace(); data[Position] != ']'; SkipSpace())
                {
                    array.Add(ReadObject());
                }
                Position++;
                return array;
            }
            // "<<" must be tested before a single "<", or a dictionary would be read as a hex
            // string.
            if (b == '<' && data[Position + 1] == '<')
            {
                Position += 2;
                ElementBase dictionary = new ElementBase();
                // Keys must be names; any other token fails the cast with InvalidCastException.
                for (SkipSpace(); data[Position] != '>'; SkipSpace())
                {
                    SymbolCode key = (SymbolCode)ReadObject();
                    dictionary.SetEntry(key, ReadObject());
                }
                // Skips both characters of ">>".
                Position += 2;
                return dictionary;
            }
            if (b == '<')
            {
                // A hex string runs to the next '>'; only the text between the brackets is passed
                // on.
                int end = System.Array.IndexOf(data, (byte)'>', Position);
                string hex = Encoding.ASCII.GetString(data, Position + 1, end - Position - 1);
                Position = end + 1;
                return new Binary.BytesToken(Binary.BytesToken.Parse(hex));
            }
            string word = ReadWord();
            switch (word)
            {
                case "true":
                    return PdfObjects.BooleanToken.True;
                case "false":
                    return PdfObjects.BooleanToken.False;
                case "null":
                    return new PdfObjects.PdfTransformMatrix("null");
            }
            // Any word that is not a keyword must parse as a number, or double.Parse throws
            // FormatException.
            IntegerToken number = new IntegerToken(word);
            // Saved so the look-ahead below can be undone.
            int after = Position;
            int generation;
            // Looks two words ahead: "12 0 R" gives a reference, and only a whole number can start
            // one. In "[1 2 3]" the 1 sees "2 3", finds no R and rewinds.
            if (word.IndexOf('.') < 0 && int.TryParse(ReadWord(), out generation) && ReadWord() == "R")
            {
                return new TextStyle(number.IntValue(), generation);
            }
            Position = after;
            return number;
        }

        private string ReadName()
        {
            string word = ReadWord();
            MemoryStream bytes = new MemoryStream();
            for (int i = 0; i < word.Length; i++)
            {
                // "#" followed by two characters is a hex escape, so A#20B becomes "A B". A "#"
                // near the end is kept as it is.
                bool escaped = word[i] == '#' && i + 2 < word.Length;
                bytes.WriteByte(escaped ? System.Convert.ToByte(word.Substring(i + 1, 2), 16) : (byte)word[i]);
                i += escaped ? 2 : 0;
            }
            // The name's bytes are decoded as UTF-8.
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        /// <summary>The bytes of a literal string, escapes resolved.</summary>
        private byte[] ReadLiteral()
        {
            MemoryStream bytes = new MemoryStream();
            int depth = 0;
            while (true)
            {
                byte b = data[Position++];
                // depth counts nested parentheses. Only the outer pair is dropped, so (a(b)c)
                // gives a(b)c. Escaped parentheses are written without changing depth.
                if (b == '(' && depth++ == 0)
                {
                    continue;
                }
                if (b == ')' && --depth == 0)
                {
                    return bytes.ToArray();
                }
                if (b == '\\')
                {
                    b = data[Position++];
                    // The escapes n, r, t, b and f become control characters. Any other escaped
                    // byte, such as \\, \( or \), is written as itself.
                    int at = "nrtbf".IndexOf((char)b);
                    if (at >= 0)
                    {
                        b = (byte)"\n\r\t\b\f"[at];
                    }
                    else if (b >= '0' && b <= '7')
                    {
                        int value = b - '0';
                        // Takes at most three octal digits, so \101 gives 65 and a fourth digit is
                        // read as a plain byte.
                        for (int i = 0; i < 2 && data[Position] >= '0' && data[Position] <= '7'; i++)
                        {
                            value = value * 8 + data[Position++] - '0';
                        }
                        b = (byte)value;
                    }
                    else if (b == '\r' || b == '\n')
                    {
                        // A backslash before a line break joins the lines. Both are dropped, and
                        // CR LF counts as one break.
                        if (b == '\r' && data[Position] == '\n')
                        {
                            Position++;
                        }
                        continue;
                    }
                }
                bytes.WriteByte(b);
            }
        }

        private static bool IsSpace(byte b)
        {
            // PDF white space includes NUL as well as the usual characters.
            return b == ' ' || b == '\n' || b == '\r' || b == '\t' || b == '\f' || b == 0;
        }
    }
}

using System;
using System.Text;

namespace Binary
{
    /// <summary>A PDF string of bytes, written in hexadecimal between angle brackets.</summary>
    internal class BytesToken : PdfObjects.Token
    {
        private readonly byte[] bytes;

        public BytesToken(byte[] bytes)
        {
            this.bytes = bytes;
        }

        /// <summary>Reads hexadecimal digits, white space between them allowed; an odd last digit is followed by 0.</summary>
        public static byte[] Parse(string text)
        {
            StringBuilder digits = new StringBuilder();
            foreach (char c in text)
            {
                if (!char.IsWhiteSpace(c))
                {
                    digits.Append(c);
                }
            }
            if (digits.Length % 2 == 1)
            {
                digits.Append('0');
            }
            byte[] result = new byte[digits.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = Convert.ToByte(digits.ToString(i * 2, 2), 16);
            }
            return result;
        }

        public override string ToString()
        {
            return "<" + BitConverter.ToString(bytes).Replace("-", "") + ">";
        }
    }
}

using System.Globalization;

namespace Metrics
{
    /// <summary>A PDF number, whole or real.</summary>
    internal class IntegerToken : PdfObjects.Token
    {
        /// <summary>
        /// Kept as a double, so IntValue below truncates toward zero: 2.9 gives 2 and -2.9 gives
        /// -2.
        /// </summary>
        private readonly double value;
        private readonly string text;

        public IntegerToken(int value)
            : this((long)value)
        {
        }

        public IntegerToken(long value)
        {
            this.value = value;
            text = value.ToString(CultureInfo.InvariantCulture);
        }

        public IntegerToken(float value)
        {
            this.value = value;
            text = Numbers.NumberFormatter.Format(value);
        }

        public IntegerToken(string value)
        {
            // Parsed with the invariant culture. The text is kept exactly as given, so the number
            // is written back unchanged.
            this.value = double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            text = value;
        }

        public virtual int IntValue()
        {
            return (int)value;
        }

        public override string ToString()
        {
            return text;
        }
    }
}

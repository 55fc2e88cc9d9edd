using System.Globalization;

namespace Numbers
{
    internal class NumberFormatter
    {
        /// <summary>
        /// A number as PDF writes it: no exponent, at most four decimals, no trailing zeros.
        /// </summary>
        public static string Format(float value)
        {
            return ((decimal)System.Math.Round(value, 4)).ToString("0.####", CultureInfo.InvariantCulture);
        }
    }
}

/*
 * Declares character output with a separator, plus symbol and node writers.
 */
using Codes;

namespace Sinks
{
    internal interface ISink
    {
        void SetSeparator(char separator);

        void WriteChar(char value);

        void WriteSymbol(SymbolCode symbol);

        void WriteNode(OutputNode node);
    }
}

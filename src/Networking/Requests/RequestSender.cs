/*
 * Stores the given token factory in this element's entries under a symbol code built from the
 * name.
 */
using System.Runtime.CompilerServices;
using Codes;
using PdfObjects;
using Serialization.Tokens;

namespace Networking.Requests
{
    internal class RequestSender : ElementBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SendRequest(string name, TokenFactory factory)
        {
            this.SetEntry(new SymbolCode(name), factory);
        }
    }
}

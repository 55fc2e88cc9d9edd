using System.Collections.Generic;
using aiNgXtkCa6YPjFSog44;
using AOfZvx3q0q3KJKBEqTX;
using ContentProcessor = u0thwyxbLmiDnhHoJqs.CJ2L7BxCORTEYWusr63;

namespace Dispatch
{
    /// <summary>
    /// Runs one operator with its operands against a content processor.
    /// </summary>
    internal interface IDispatcher
    {
        void Invoke(ContentProcessor processor, PdfTransformMatrix oper, List<Token> operands);
    }
}

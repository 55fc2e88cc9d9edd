using System.Collections.Generic;
using PdfObjects;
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

/*
 * Declares a dispatcher that runs an operator on a content processor with a list of operand
 * tokens.
 */
using System.Collections.Generic;
using PdfObjects;

namespace Dispatch
{
    internal interface IDispatcher
    {
        void Invoke(ContentProcessor processor, PdfTransformMatrix oper, List<Token> operands);
    }
}

/*
 * Declares error details: a code, line, column, offset, a has-error flag and a message.
 */
namespace Errors
{
    internal interface IErrorInfo
    {
        int GetErrorCode();

        int GetLine();

        int GetColumn();

        int GetOffset();

        bool HasError();

        string Message { get; }
    }
}

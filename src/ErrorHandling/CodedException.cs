/*
 * Carries an exception message with an integer code. Either constructor sets the code, with or
 * without an inner exception, and the overridable ErrorCode method returns it.
 */
using System;

namespace ErrorHandling
{
	internal class CodedException : Exception
	{
		private readonly int _errorCode;
        
        public CodedException(string message, int code) : base(message)
        {
            _errorCode = code;
        }

        public CodedException(string message, int code, System.Exception innerException) : base(message, innerException)
        {
            _errorCode = code;
        }

        public virtual int ErrorCode()
        {
            return _errorCode;
        }
    }
}

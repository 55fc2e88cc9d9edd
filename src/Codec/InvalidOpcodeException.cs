namespace Codec
{
    internal class InvalidOpcodeException : System.Exception
    {
        public InvalidOpcodeException(ErrorCode code) { }
    }
}

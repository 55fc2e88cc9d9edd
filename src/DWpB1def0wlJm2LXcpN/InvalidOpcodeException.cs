namespace DWpB1def0wlJm2LXcpN
{
    internal class InvalidOpcodeException : System.Exception
    {
        public InvalidOpcodeException(BGUYvhVPlRNSgxEnCyW.ErrorCode code) { }
    }
}

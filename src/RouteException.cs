internal class RouteException : System.Exception
{
    /// <summary>
    /// Only the message is set; no inner exception is kept.
    /// </summary>
    public RouteException(string message) : base(message) { }
}

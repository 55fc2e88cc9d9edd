namespace Handlers
{
    internal class HandlerResult
    {
    }
}

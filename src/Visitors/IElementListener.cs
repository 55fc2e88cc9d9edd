namespace Visitors
{
    internal interface IElementListener
    {
    }
}

namespace Visitors
{
    internal interface IVisitorBase
    {
    }
}

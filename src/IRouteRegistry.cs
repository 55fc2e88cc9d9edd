internal interface IRouteRegistry
{
}

internal interface IRouteProvider
{
    System.Collections.ICollection GetItems();
}

internal interface IRouteProvider
{
    System.Collections.ICollection MLNIrYA0Jht();
}

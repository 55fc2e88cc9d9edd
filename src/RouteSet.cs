internal class RouteSet : Collections.ICollectionSource
{
    public RouteSet(System.Collections.ICollection items) { }
    public System.Collections.ICollection GetCollection(Records.IRecord record) { throw new System.NotSupportedException(); }
}

internal class RouteSet : Collections.ICollectionSource
{
    private readonly System.Collections.ICollection items;

    /// <summary>
    /// The collection is stored as given, not copied, so later changes to it show in the results.
    /// </summary>
    public RouteSet(System.Collections.ICollection items) { this.items = items; }

    /// <summary>The items that the record matches.</summary>
    public System.Collections.ICollection GetCollection(Records.IRecord record)
    {
        // A new list is built on each call, in the collection's order. It is empty when nothing
        // matches.
        System.Collections.ArrayList found = new System.Collections.ArrayList();
        foreach (object item in items)
        {
            if (record.Matches(item))
            {
                found.Add(item);
            }
        }
        return found;
    }
}

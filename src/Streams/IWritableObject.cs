namespace Streams
{
    internal interface IWritableObject
    {
    }
}

using aiNgXtkCa6YPjFSog44;
using h37xL1N1ML8VkuqBvZB;

namespace References
{
    /// <summary>
    /// Gives access to a style and a trailer object.
    /// </summary>
    internal interface IReferenceHolder
    {
        TextStyle GetStyle();

        Token GetTrailer();
    }
}

namespace ywE1GJFZKDTHJU5Tsix
{
    internal class KafOhvFd4g7r9v1hK54
    {
    }
}

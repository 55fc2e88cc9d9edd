namespace JrrxrW4HmG0r3qeEAJq
{
    internal class pYKHLZlzPNNO8cadmHR
    {
    }
}

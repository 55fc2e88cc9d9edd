namespace e3d6nSU6i3E5mWXQGNS
{
    internal class Point
    {
        public Point(int x, int y) { }
    }
}

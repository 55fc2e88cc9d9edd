namespace TOhmi72vWBXEeIhB8OO
{
    internal abstract class PointBase
    {
        public abstract double GetX();
        public abstract double GetY();
        public abstract void SetPosition(double x, double y);
    }
}

namespace Geometry
{
    internal abstract class PointBase
    {
        public abstract double GetX();
        public abstract double GetY();
        public abstract void SetPosition(double x, double y);
    }
}

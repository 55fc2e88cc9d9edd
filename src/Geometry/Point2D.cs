/*
 * Holds a mutable point with double X and Y coordinates and implements PointBase's accessors and
 * position setter. Every constructor, CopyFrom and Place go through SetPosition(double, double),
 * while Translate adds offsets to the fields directly. The int overloads convert to double first.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace Geometry
{
	internal class Point2D : PointBase
	{
		public double X;

		public double Y;

		/// <summary>
		/// Equal when the other object is this instance, or a Point2D whose coordinates match by
		/// double ==. NaN is never == to itself, so a point holding NaN equals only itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Equals(object other)
		{
			if (other == this)
			{
				return true;
			}
			if (other is Point2D)
			{
				Point2D point = (Point2D)other;
				return X == point.X && Y == point.Y;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Builds the text from X and Y interleaved with three strings taken from the string
			// table.
			return new StringBuilder().Append(Resources.StringTable.GetString(310222)).Append(X).Append(Resources.StringTable.GetString(165426)).Append(Y)
				.Append(Resources.StringTable.GetString(55872))
				.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double GetX()
		{
			return X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double GetY()
		{
			return Y;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Point2D Clone()
		{
			// Returns a new, separate point with the same coordinates.
			return new Point2D(X, Y);
		}

		/// <summary>
		/// Each constructor sets the coordinates through the overridable SetPosition, so a subclass
		/// override runs during construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point2D()
		{
			Bootstrap.Bootstrapper.Initialize();
			SetPosition(0, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point2D(int x, int y)
		{
			Bootstrap.Bootstrapper.Initialize();
			SetPosition(x, y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point2D(double x, double y)
		{
			Bootstrap.Bootstrapper.Initialize();
			SetPosition(x, y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point2D(Point2D other)
		{
			Bootstrap.Bootstrapper.Initialize();
			SetPosition(other.X, other.Y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CopyFrom(Point2D other)
		{
			SetPosition(other.X, other.Y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetPosition(int x, int y)
		{
			SetPosition((double)x, (double)y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetPosition(double x, double y)
		{
			X = x;
			Y = y;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Place(int x, int y)
		{
			Place((double)x, (double)y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Place(double x, double y)
		{
			SetPosition(x, y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Translate(int dx, int dy)
		{
			Translate((double)dx, (double)dy);
		}

		/// <summary>
		/// Shifts the point from where it is now: for example, (1, 2) translated by (3, -1) becomes
		/// (4, 1).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Translate(double dx, double dy)
		{
			X += dx;
			Y += dy;
		}
	}
}

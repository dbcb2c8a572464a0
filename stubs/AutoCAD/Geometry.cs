// Stand-in for the CAD host's (AutoCAD's) geometry types: only the members that EvriVel calls,
// written from its callers. Matrix3d is a 4x4 matrix of rotations and displacements.
using System;

namespace Autodesk.AutoCAD.Geometry
{
  public struct Point2d
  {
    public Point2d(double x, double y)
    {
      X = x;
      Y = y;
    }

    public double X { get; }
    public double Y { get; }
  }

  public struct Point3d
  {
    public Point3d(double x, double y, double z)
    {
      X = x;
      Y = y;
      Z = z;
    }

    public double X { get; }
    public double Y { get; }
    public double Z { get; }

    public static Vector3d operator -(Point3d a, Point3d b)
    {
      return new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    }
  }

  public struct Vector3d
  {
    public Vector3d(double x, double y, double z)
    {
      X = x;
      Y = y;
      Z = z;
    }

    public double X { get; }
    public double Y { get; }
    public double Z { get; }

    public static Vector3d ZAxis { get { return new Vector3d(0, 0, 1); } }

    internal double Length { get { return Math.Sqrt(X * X + Y * Y + Z * Z); } }

    internal Vector3d Normal { get { return new Vector3d(X / Length, Y / Length, Z / Length); } }

    internal Vector3d Cross(Vector3d v)
    {
      return new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
    }
  }

  public struct Matrix3d
  {
    // Row-major 4x4; the last row stays 0 0 0 1.
    private readonly double[] m;

    private Matrix3d(double[] m)
    {
      this.m = m;
    }

    private static Matrix3d FromAxes(Vector3d x, Vector3d y, Vector3d z, Vector3d t)
    {
      return new Matrix3d(new[] { x.X, y.X, z.X, t.X, x.Y, y.Y, z.Y, t.Y, x.Z, y.Z, z.Z, t.Z, 0, 0, 0, 1 });
    }

    public static Matrix3d Displacement(Vector3d v)
    {
      return FromAxes(new Vector3d(1, 0, 0), new Vector3d(0, 1, 0), Vector3d.ZAxis, v);
    }

    /// <summary>
    /// Turns by the angle (radians, right hand) about the axis through the center.
    /// </summary>
    public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
    {
      Vector3d u = axis.Normal;
      double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
      Matrix3d r = new Matrix3d(new[] {
        t * u.X * u.X + c, t * u.X * u.Y - s * u.Z, t * u.X * u.Z + s * u.Y, 0,
        t * u.X * u.Y + s * u.Z, t * u.Y * u.Y + c, t * u.Y * u.Z - s * u.X, 0,
        t * u.X * u.Z - s * u.Y, t * u.Y * u.Z + s * u.X, t * u.Z * u.Z + c, 0,
        0, 0, 0, 1 });
      Vector3d toCenter = center - new Point3d(0, 0, 0);
      return Displacement(toCenter) * r * Displacement(new Vector3d(-toCenter.X, -toCenter.Y, -toCenter.Z));
    }

    /// <summary>
    /// Maps the coordinates of the plane through the origin with this normal to world coordinates;
    /// the plane's X axis follows the arbitrary axis rule of the DXF format.
    /// </summary>
    public static Matrix3d PlaneToWorld(Vector3d normal)
    {
      Vector3d n = normal.Normal;
      Vector3d x = (Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? new Vector3d(0, 1, 0) : Vector3d.ZAxis).Cross(n).Normal;
      return FromAxes(x, n.Cross(x), n, new Vector3d(0, 0, 0));
    }

    public static Matrix3d operator *(Matrix3d a, Matrix3d b)
    {
      double[] r = new double[16];
      for (int i = 0; i < 4; i++)
        for (int j = 0; j < 4; j++)
          for (int k = 0; k < 4; k++)
            r[i * 4 + j] += a.m[i * 4 + k] * b.m[k * 4 + j];
      return new Matrix3d(r);
    }

    /// <summary>
    /// Every matrix made here is a rotation plus a displacement, whose inverse is the transposed
    /// rotation with the displacement turned back.
    /// </summary>
    public Matrix3d Inverse()
    {
      Point3d t = new Point3d(m[3], m[7], m[11]);
      Matrix3d turnedBack = FromAxes(new Vector3d(m[0], m[1], m[2]), new Vector3d(m[4], m[5], m[6]), new Vector3d(m[8], m[9], m[10]), new Vector3d(0, 0, 0));
      Point3d back = turnedBack.Apply(t);
      return Displacement(new Vector3d(-back.X, -back.Y, -back.Z)) * turnedBack;
    }

    internal Point3d Apply(Point3d p)
    {
      return new Point3d(
        m[0] * p.X + m[1] * p.Y + m[2] * p.Z + m[3],
        m[4] * p.X + m[5] * p.Y + m[6] * p.Z + m[7],
        m[8] * p.X + m[9] * p.Y + m[10] * p.Z + m[11]);
    }
  }

  public struct Extents3d
  {
    public Extents3d(Point3d min, Point3d max)
    {
      MinPoint = min;
      MaxPoint = max;
    }

    public Point3d MinPoint { get; private set; }
    public Point3d MaxPoint { get; private set; }

    /// <summary>
    /// Becomes the box around the eight transformed corners.
    /// </summary>
    public void TransformBy(Matrix3d transform)
    {
      Point3d lo = MinPoint, hi = MaxPoint;
      double[] min = { double.MaxValue, double.MaxValue, double.MaxValue };
      double[] max = { double.MinValue, double.MinValue, double.MinValue };
      for (int i = 0; i < 8; i++)
      {
        Point3d p = transform.Apply(new Point3d((i & 1) == 0 ? lo.X : hi.X, (i & 2) == 0 ? lo.Y : hi.Y, (i & 4) == 0 ? lo.Z : hi.Z));
        double[] c = { p.X, p.Y, p.Z };
        for (int k = 0; k < 3; k++)
        {
          min[k] = Math.Min(min[k], c[k]);
          max[k] = Math.Max(max[k], c[k]);
        }
      }
      MinPoint = new Point3d(min[0], min[1], min[2]);
      MaxPoint = new Point3d(max[0], max[1], max[2]);
    }
  }
}

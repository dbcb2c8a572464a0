using System;

namespace Interface2D
{
    /// <summary>
    /// Winkel als Hilfsklasse für unterschiedliche Winkel Einheiten
    /// </summary>
    /// 
    /// <remarks>
    /// Wird benötigt um ein einheitliches Rechenwerk mit unterschiedlichen Winkeleinheiten zu haben
    /// </remarks>
    public class Degree : Angle
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Degree(double degree) { this.Degree = degree; }
    }

    /// <summary>
    /// Winkel wie Degree, aber im Radian
    /// </summary>
    public class Radian : Angle
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Radian(double radian) { this.Radian = radian; }
    }

    /// <summary>
    /// Winkel Basis Klasse
    /// </summary>
    public class Angle : IAngle
    {
        /// <summary>
        /// Both units are stored, and each setter recomputes the other one. Setting Degree to 180
        /// gives Radian π, and setting Radian to π/2 gives Degree 90.
        /// </summary>
        double degree, radian;
        /// <summary>
        /// Constructor
        /// </summary>
        public Angle()
        {
            degree = 0.0;
            radian = 0.0;
        }
        /// <summary>
        /// Angle in Degree
        /// </summary>
        public double Degree { get { return degree; } set { degree = value; radian = degree * Math.PI / 180.0;  } }
        /// <summary>
        /// Angle in Radian
        /// </summary>
        public double Radian { get { return radian; } set { radian = value; degree = radian * 180.0 / Math.PI; } }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
             // The format has no decimals and rounds to whole degrees, so 89.6 shows as "90°".
             return string.Format("{0:0}°",degree);
        }
    }
}

/*
 * Defines small mutable geometry holders (2D vectors and points, bounds, rectangles, lines, a 3D
 * point) and a string list used as a debug log. Point2D and Vector2D copy themselves memberwise.
 * TBounds, TRect and TLine store clones of the points passed to their constructors rather than the
 * arguments themselves.
 */
using System;
using System.Collections.Generic;

using Draw2D;

namespace uTypes
{
    public class Vector2D : IVector2D, ICloneable
    {
        /// <summary>
        /// x and y can only be set inside the class, so a vector keeps its values once built; Scale
        /// returns a new vector.
        /// </summary>
        public double x { get; private set; }
        public double y { get; private set; }
        public Vector2D(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
        public Vector2D Scale(double factor)
        {
            return new Vector2D (x*factor, y*factor);
        }

        #region ICloneable Members
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        public override string ToString()
        {
            return String.Format("V({0};{1})", x, y );
        }
    }

	public class Point2D : IPoint2D, ICloneable
	{
		//Properties[]
        public double x { get; set; }
        public double y { get; set; }
		/// <summary>
		/// The parameterless constructor places the point at the origin.
		/// </summary>
		public Point2D()
		{
			this.x = 0;
			this.y = 0;
		}
        public Point2D(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
        /// <summary>
        /// Both coordinates are multiplied into a new point and this one is left unchanged; (3,-2)
        /// scaled by 2 gives (6,-4).
        /// </summary>
        public Point2D Scale(double factor)
        {
            return new Point2D(x * factor, y * factor);
        }
        #region ICloneable Members
        /// <summary>
        /// A memberwise copy of the two doubles gives a point that shares no state with this one.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        public override string ToString()
        {
            return String.Format("P({0};{1})", x, y);
        }
	}

	public class TBounds : IBounds, ICloneable
	{
        // Properties  
        //
        public IPoint2D TopLeft { get; set; }
        public IPoint2D BottomRight { get; set; }

        public TBounds() {
            TopLeft = new Point2D();
            BottomRight = new Point2D();
		}
        /// <summary>
        /// Both corners are stored as clones of the arguments, not as the argument objects
        /// themselves.
        /// </summary>
        public TBounds(IPoint2D TopLeft, IPoint2D BottomRight)
        {
            this.TopLeft = (IPoint2D)TopLeft.Clone();
            this.BottomRight = (IPoint2D)BottomRight.Clone();
		}

        #region ICloneable Members
        public object Clone()
        {
            // Cloning goes through the two-point constructor, so the copy gets freshly cloned
            // corners instead of sharing them.
            return new TBounds(TopLeft, BottomRight);
        }
        #endregion
		

		public override string ToString()            
		{
            // Prints the coordinates in the order TopLeft.x, TopLeft.y, BottomRight.x,
            // BottomRight.y.
            return String.Format("({0};{1};{2};{3})", TopLeft.x, TopLeft.y, BottomRight.x, BottomRight.y);
		}
	}

	///////////////////////////////////////////////////////////////////////////////////
	// implementation   of   Rect
	///////////////////////////////////////////////////////////////////////////////////
	public class TRect : IRect
	{
        // Properties  
        //
        public IPoint2D TopLeft { get; set; }
        public IPoint2D BottomRight { get; set; }

		#region Konstruktor

		public TRect( IPoint2D _P0, IPoint2D _P1)
		{
            TopLeft = (IPoint2D)_P0.Clone();
            BottomRight = (IPoint2D)_P1.Clone();
		}

        #endregion

        #region Methoden
        /// <summary>
        /// The nested initializers assign x and y on the corner clones made by the constructor
        /// instead of replacing them; each corner moves by V times f, so TopLeft (0,10) with V
        /// (2,-1) and f 3 becomes (6,7).
        /// </summary>
        public IRect Move(IPoint2D V, double f)
        {
            return new TRect( TopLeft, BottomRight)
                         { 
                            TopLeft = {
                                    x = this.TopLeft.x + V.x * f,
                                    y = this.TopLeft.y + V.y * f
                                    },
                            BottomRight = {
                                    x = this.BottomRight.x + V.x * f,
                                    y = this.BottomRight.y + V.y * f
                                    }
                         };
        }

	    #endregion
	}

	///////////////////////////////////////////////////////////////////////////////////
	// implementation   of   Line
	///////////////////////////////////////////////////////////////////////////////////
	public class TLine
	{
		#region Klassenvariablen

		/// <summary>
		/// The endpoints are public and mutable; LineClipOutside moves the endpoints of its working
		/// copy in place.
		/// </summary>
		public Point2D	P0;
		public Point2D	P1;
		#endregion

		#region Konstruktor
		public TLine()
		{
			this.P0 = new Point2D( 0,0);
			this.P1 = new Point2D( 0,0);
		}

        /// <summary>
        /// Because the endpoints are cloned, edits through this line never change the caller's
        /// Point2D objects.
        /// </summary>
        public TLine(Point2D _P0, Point2D _P1)
		{
            this.P0 = (Point2D)_P0.Clone();
			this.P1 = (Point2D)_P1.Clone();
		}

        #endregion

	}

	///////////////////////////////////////////////////////////////////////////////////
	// End   of   Lines
	///////////////////////////////////////////////////////////////////////////////////

	public class Point3D
	{
        // Properties  
        //
        public double x;
        public double y;
        public double z;
        // Class Constructors
        public Point3D()
		{
		}
	}

	public class TDebugInfo : List<string>
	{
        // Properties  
        //
        public string Text
        {
            get
            {
                // Each entry is followed by a line break, the last one included; an empty list
                // yields an empty string.
                string strText = string.Empty;
                foreach (string s in this)
                {
                    strText += s + Environment.NewLine;
                }
                return strText;
            }
        }
        // Class Constructors
        public TDebugInfo( )
			: base()
		{
		}
	}
}

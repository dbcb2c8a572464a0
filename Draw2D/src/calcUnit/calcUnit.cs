using System;

using Draw2D;
using uTypes;


namespace calcUnit
{
	// --------------------------------------------------------------------------------
	// --------------------------------------------------------------------------------
	// --------------------------------------------------------------------------------
	// --------------------------------------------------------------------------------
	//
	// Hilfsdefinitionen und zugehörige Rechenroutinen
	//
	class calcUnit
	{
		// Umrechnungsfaktoren
		//
		public const double fc_piover180 = Math.PI / 180.0; 
		public const double fc_180overpi = 180.0 / Math.PI; 
		// +++++++++

		// Hilfsfunktionen
		//
		// --------------------------------------------------------------------------------
		public static int Posneg( int v )
		{
			// Maps zero to -1 and every other value, negative ones included, to 1.
			if( v == 0 )
				return -1; 
			else
				return 1; 
		} // double Posneg( int v )

		// --------------------------------------------------------------------------------
		public static double Rad( double Grad )
		// 360 deg = 2*pi
		{
			// Degrees to radians, e.g. 180 gives pi.
			return Grad * fc_piover180;
		} // double Rad( double Grad )

		// --------------------------------------------------------------------------------
		public static double Grad( double Bogenmass )
		// 360 deg == 2*pi
		{
			return Bogenmass * fc_180overpi;
		} // double Grad( double Bogenmass )

		// --------------------------------------------------------------------------------
		public static double Cos360( double Alpha360 )
		{
			return Math.Cos( Rad( Alpha360 ) );
		} // double Cos360( double Alpha360 )

		// --------------------------------------------------------------------------------
		public static double Sin360( double Alpha360 )
		{
			return Math.Sin( Rad( Alpha360 ) );
		} // double Sin360( double Alpha360 )

		// --------------------------------------------------------------------------------
		public static double Tan360( double Alpha360 )
		{
			return Math.Tan( Rad( Alpha360 ) );
		} // double Tan360( double Alpha360 )
		// --------------------------------------------------------------------------------
		public static double Arccos360( double X )
		{
			// Result is in degrees; X outside [-1;1] gives NaN from Math.Acos.
			return Grad( Math.Acos( X ) );
		} // double Arccos360( double X )

		// --------------------------------------------------------------------------------
		public static double Arcsin360( double X )
		{
			return Grad( Math.Asin( X ) );
		} // double Arcsin360( double X )

		// --------------------------------------------------------------------------------
		public static double ArcTan360( double X )
		{
			return Grad( Math.Atan( X ) );
		} // double ArcTan360( double X )

		// --------------------------------------------------------------------------------
		public static double Arctan2_360(double Y, double X)
		{
			// Full-circle angle in degrees in the range (-180;180], with the signs of both
			// arguments taken into account.
			return Grad( Math.Atan2( Y, X ) );
		} // double Arctan2_360( double Y, double X )

		// +++++
		//
		public static void GetSpiegelYPunkt(Point2D pBasis, Point2D pPoint, ref Point2D pSpiegelPoint)
		{
			// Mirrors across the vertical line x = pBasis.x, e.g. base x 5 and point x 8 give 2.
			pSpiegelPoint.x = pBasis.x - (pPoint.x - pBasis.x);
			pSpiegelPoint.y = pPoint.y;
		} // void GetSpiegelYPunkt()

		// +++++
		//
		public static void GetSpiegelXPunkt(Point2D pBasis, Point2D pPoint, ref Point2D pSpiegelPoint)
		{
			pSpiegelPoint.x = pPoint.x;
			// Mirrors across the horizontal line y = pBasis.y.
			pSpiegelPoint.y = pBasis.y - (pPoint.y - pBasis.y);
		} // void GetSpiegelXPunkt()
		// +++++
		//
		public static double Point_distance( Point2D p1, Point2D p2 )
		{
			double	dx,dy;
			dx = p1.x - p2.x;
			dy = p1.y - p2.y;
			return( Math.Sqrt(Math.Pow(dx,2.0)+Math.Pow(dy,2.0)) );
		} // Point_distance()

		// ++++++
		// Berechnet die Geradenparameter im Zweipunkt-Modus.
		//
		// Out: 
		//    rSteigung, rAchsenSchnittPkt -> Parameter einer Geraden im Zweipunkt-Modus
		//
		public static void GetGeradenParameter(Point2D p1, Point2D p2, ref double rSteigung, ref double rAchsenSchnittPkt)
		{
			// Slope and intercept of y = m*x + n; vertical lines (equal x) divide by zero and give
			// infinity or NaN.
			rSteigung = (p1.y - p2.y) / (p1.x - p2.x);
			rAchsenSchnittPkt = (p2.y*p1.x - p1.y*p2.x) / (p1.x-p2.x);
		} // void GetGeradenParameter()

		// -- -----------------------------------------------------------------------<P>
		// Description:
		//     Berechnet den Schnittpunkt zweier Geraden
		// Input Parameter(s): 
		//     Lineparameter der ersten Gerade
		//     Lineparameter der zweiten Gerade
		// Output Parameter(s): 
		//     Schnittpunkt
		// Return-Value: 
		//     wenn True, der Schnittpunkt ist gültig
		// - -----------------------------------------------------------------------<P>
		public static bool GetGeradenSchnittPkt(ref Point2D SchnittPkt, double rM1, double rN1, double rM2, double rN2)
		{
			bool	bIsValid = false;
			// Parallel slopes have no single intersection; the result is set to the origin and
			// false is returned.
			if( rM1 == rM2 )
			{
				SchnittPkt.x = 0;
				SchnittPkt.y = 0;
			}
			else
			{
				// From m1*x + n1 = m2*x + n2, e.g. y=x and y=-x+2 meet at (1;1).
				SchnittPkt.x = (rN2 - rN1)/(rM1 - rM2);
				SchnittPkt.y = (rM1 * SchnittPkt.x) + rN1;
				bIsValid = true;
			}
			return bIsValid;
		} // void GetGeradenSchnittPkt()

		// -- -----------------------------------------------------------------------<P>
		// Description:
		//     Berechnet den Schnittpunkt zweier Geraden
		// Input Parameter(s): 
		//     Punkte der ersten Geraden
		//     Punkte der zweiten Geraden
		// Output Parameter(s): 
		//     Schnittpunkt
		// - -----------------------------------------------------------------------<P>
        public static void GetGeradenSchnittPkt4Pts(ref Point2D SchnittPkt, Point2D p1Line1, Point2D p2Line1, Point2D p1Line2, Point2D p2Line2)
        {
            // Point2D is a reference type, so the overload that takes it by value already writes
            // into the caller's point.
            GetGeradenSchnittPkt4Pts(SchnittPkt, p1Line1, p2Line1, p1Line2, p2Line2);
        }

        public static void GetGeradenSchnittPkt4Pts(Point2D SchnittPkt, Point2D p1Line1, Point2D p2Line1, Point2D p1Line2, Point2D p2Line2)
		{
			double rM1 = 0;
			double rN1 = 0;
			double rM2 = 0; 
			double rN2 = 0;

			// Vertical lines have no slope; each one is handled separately by fixing x.
			if(p1Line1.x != p2Line1.x && p1Line2.x != p2Line2.x)
			{
				//bei beiden nicht senkrecht
				GetGeradenParameter(p1Line1, p2Line1, ref rM1, ref rN1);
				GetGeradenParameter(p1Line2, p2Line2, ref rM2, ref rN2);

				GetGeradenSchnittPkt(ref SchnittPkt, rM1, rN1, rM2, rN2);
			}
			else
			{
				//eine senkrecht.
				if(p1Line1.x == p2Line1.x)
				{
					//nur die 1. ist senkrecht

					GetGeradenParameter(p1Line2, p2Line2, ref rM2, ref rN2);
					//
					SchnittPkt.x = p1Line1.x;
					SchnittPkt.y = rM2 * SchnittPkt.x + rN2;

				}
				else
				{
					//nur die 2. ist senkrecht
					if(p1Line2.x == p2Line2.x)
					{
						GetGeradenParameter(p1Line1, p2Line1, ref rM1, ref rN1);

						SchnittPkt.x = p1Line2.x;
						SchnittPkt.y = rM1 * SchnittPkt.x + rN1;

					}
				}
			}
		} // void GetGeradenSchnittPkt4Pts()

		// -- -----------------------------------------------------------------------<P>
		// Description:
		//     Berechnet den Schnittpunkt einer Geraden und eines Kreises
		// - -----------------------------------------------------------------------<P>
		public static bool Calc_schnittpunkte(IPoint2D p, double m, double n, double r, IPoint2D T1, IPoint2D T2)
		{   
			// Division by p.y - n follows, so p on the same horizontal as the centre (m;n) returns
			// false.
			if(p.y - n == 0)
				return false;
	
			double   t1,t2,t3;                  //hilfspara 
			double r2 = Math.Pow(r,2);          //r quadrat 
			t1=1+Math.Pow((p.x-m)/(p.y-n),2);     
			t2=-(2*m+2*((r2-Math.Pow(m,2)+p.x*m)/(p.y-n))*
					((p.x-m)/(p.y-n))); 
			t3=Math.Pow(m,2)-r2+
						Math.Pow((r2-Math.Pow(m,2)+p.x*m)/(p.y-n),2);
			// Negative discriminant yields NaN coordinates; true is still returned.
			T1.x=(-t2+Math.Sqrt(Math.Pow(t2,2)-4*t3*t1))/(2*t1); //lösung quadratische gl
			T2.x=(-t2-Math.Sqrt(Math.Pow(t2,2)-4*t3*t1))/(2*t1); //mit pq-formel 
			// y follows from the polar line (x-m)(p.x-m) + (y-n)(p.y-n) = r², so points below the
			// centre's horizontal keep their sign.
			T1.y=(r2-(T1.x-m)*(p.x-m))/(p.y-n)+n;        //ermitteln der y koordinaten 
			T2.y=(r2-(T2.x-m)*(p.x-m))/(p.y-n)+n;

			return true;
		} // void Calc_schnittpunkte()

		// -- -----------------------------------------------------------------------<P>
		// Description:
		//     Berechnet die Tangente eines Kreises
		// - -----------------------------------------------------------------------<P>
		public static void GetKreisTangente( double rR, Point2D pXm, Point2D pXo, Point2D pNear, ref Point2D pTangente)
		{
			Point2D			pXtA = new Point2D();
			Point2D			pXtB = new Point2D();

			// pXo is moved into centre-relative coordinates in place; the caller's point changes
			// until it is restored below.
			pXo.x = pXo.x - pXm.x;
			pXo.y = pXo.y - pXm.y;

			double		m1,m2;
			double		pXtA_x,pXtA_y,pXtB_x,pXtB_y;

			// Horizontal case: the tangent points lie on the angle acos(r/d) either side of the x
			// axis; |r/d| > 1 gives NaN.
			if( pXo.y == 0 )
			{
				double rAlphaHelper_rad = Math.Acos( rR/pXo.x);

				pXtA_x = rR*Math.Cos(rAlphaHelper_rad);
				pXtB_x = pXtA_x;

				pXtA_y = rR*Math.Sin( rAlphaHelper_rad );
				pXtB_y = -pXtA_y;
			}
			else
			{
				double r2 = rR*rR;                  //r quadrat 

				// m1 and m2 are the p and q coefficients of the quadratic for the tangent x,
				// derived from x*xo + y*yo = r².
				m1 =  ( -2 * r2 * pXo.x )/( (pXo.x*pXo.x) + (pXo.y*pXo.y) );
				m2 =  ( r2 *(r2 - (pXo.y * pXo.y)) )/( (pXo.x*pXo.x) + (pXo.y*pXo.y) );

				pXtA_x = (-m1/2) + Math.Sqrt(m1*m1/4 - m2);
				pXtB_x = (-m1/2) - Math.Sqrt(m1*m1/4 -m2);

				pXtA_y = (r2-pXo.x*pXtA_x) / pXo.y;
				pXtB_y = (r2-pXo.x*pXtB_x) / pXo.y;
			}

			// Restores the caller's pXo after the relative computation.
			pXo.x = pXo.x + pXm.x;
			pXo.y = pXo.y + pXm.y;

			pXtA.x =  pXtA_x + pXm.x;
			pXtA.y =  pXtA_y + pXm.y;

			pXtB.x =  pXtB_x + pXm.x;
			pXtB.y =  pXtB_y + pXm.y;

			// Of the two tangent points, the one closer to pNear is returned.
			if( Point_distance(pXtA,pNear) < Point_distance(pXtB,pNear) )
			{
				pTangente.x = pXtA.x;
				pTangente.y = pXtA.y;
			}
			else
			{
				pTangente.x = pXtB.x;
				pTangente.y = pXtB.y;
			}
		} // void GetKreisTangente()

		// -- -----------------------------------------------------------------------<P>
		// Description:
		//     Berechnet die Tangenten am VWK-Punkt
		// - -----------------------------------------------------------------------<P>
        public static void Get2KreisTangenten(double r1, double r2, Point2D O1, Point2D O2, Point2D pNear, Point2D T1, Point2D T2)
        {
            // T1 and T2 are filled through their references; any reassignment in the ref overload
            // would stay local here.
            Get2KreisTangenten(r1, r2, O1, O2, pNear, ref T1, ref T2);
        }

        public static void Get2KreisTangenten(double r1, double r2, Point2D O1, Point2D O2, Point2D pNear, ref Point2D T1, ref Point2D T2)
		{
			double		r;
 			Point2D		Tk = new Point2D();
			bool		bSwapped = false;

			// der grössere Kreis kommt zuerst, ansonsten tauschen
			if( r2 > r1)
			{
				r = r1; r1 = r2; r2 = r;
				Point2D	pPoint = (Point2D)O1.Clone();
				O1 = (Point2D)O2.Clone(); 
				O2 = pPoint;
				bSwapped = true;
			}

            if (r1 == r2)
            {
                // For equal radii the tangent points are offset from the centres perpendicular to
                // the centre line; equal x of the centres divides by zero.
                double alpha = Math.Atan((O2.y - O1.y) / (O1.x - O2.x));
                double beta  = (Math.PI / 2) - alpha;

                T1.x = O1.x + r2 * Math.Cos(beta);
                T1.y = O1.y + r2 * Math.Sin(beta);
                Tk.x = O1.x;
                Tk.y = O1.y;

            }
            else
            {
                // Outer tangent: a tangent from O2 to a circle of radius r1 - r2 around O1, then
                // scaled out to radius r1.
                GetKreisTangente(r1 - r2, O1, O2, pNear, ref Tk);

                T1.x = O1.x + (Tk.x - O1.x) * (r1 / (r1 - r2));
                T1.y = O1.y + (Tk.y - O1.y) * (r1 / (r1 - r2));
            }

            // T2 is T1 shifted by the same vector that carries Tk to O2, so T1T2 is parallel to
            // TkO2.
            T2.x = O2.x + (T1.x - Tk.x);
            T2.y = O2.y + (T1.y - Tk.y);

            // bei getauschten Kreisen auch die Tangentenpunkte zurücktauschen
            if (bSwapped)
            {
                Point2D pHelper = (Point2D)T1.Clone();
                T1.x = T2.x;
                T1.y = T2.y;
                T2.x = pHelper.x;
                T2.y = pHelper.y;
            }
        }

		// -- -----------------------------------------------------------------------<P>
		// Description:
		//     Berechnet alle beteiligten Parameter der Anschlussstrecke nach Tag-Tag
		// - -----------------------------------------------------------------------<P>
		public static void GetKreisMittelpktUndWinkel(Point2D pM1, double R1, double R2, ref Point2D pM2, ref double alpha, ref double beta)
		{
			// Near-zero y of pM2 takes y as unknown and solves from x; otherwise x is solved from
			// y. The centres are R1 + R2 apart, i.e. the circles touch from outside.
			if( Math.Abs( pM2.y ) < 0.001 )
			{
				alpha = Math.Acos((pM2.x - pM1.x)/(R1 + R2));
				beta = alpha + Math.PI;
				//
				pM2.y = pM1.y + (R1 + R2) * Math.Sin(alpha);
			}
			else
			{
				alpha = Math.Asin((pM2.y - pM1.y)/(R1 + R2));
				// beta points from the second centre back to the first, opposite to alpha.
				beta = alpha + Math.PI;
				//
				pM2.x = pM1.x + (R1 + R2) * Math.Cos(alpha);
			}
		} // void GetKreisMittelpktUndWinkel()

		// -- -----------------------------------------------------------------------<P>
		// Description:
		//     Berechnet die Schnittpunkte einer geraden mit einem Kreis.
		//     returnvalue:
		//     // wenn true, dann sind die ergebnisse aua 
		//     // wenn false, dann gib es keinen schnittpkt bzw keine tangenten
		// - -----------------------------------------------------------------------<P>
		public static bool GetKreisGerade( double mg, double bg, Point2D pMk, double rk, ref Point2D p1, ref Point2D p2 )
		{
			bool return_value = false;

		// Gerade in der 2_Punkte_Form
			double A1 = mg;
			double B1 = -1.0;
			double C1 = bg;

		// Kreis in der MittelpunktsForm
			double m = pMk.x;
			double n = pMk.y;
			double r = rk;
			
		// schnitt?
				if( ( Math.Abs(A1*m + B1*n + C1) / Math.Sqrt(Math.Pow(A1,2)+Math.Pow(B1,2))) < r )
				{
					double Wurzel1 = B1 * Math.Sqrt( (Math.Pow(r,2)) * (Math.Pow(A1,2)+Math.Pow(B1,2))	- Math.Pow( (A1*m + B1*n + C1), 2));
					double Wurzel2 = A1 * Math.Sqrt( (Math.Pow(r,2)) * (Math.Pow(A1,2)+Math.Pow(B1,2))	- Math.Pow( (A1*m + B1*n + C1), 2));

					p1.x = ( 1.0/( Math.Pow(A1,2) + Math.Pow(B1,2) ) ) * 
						( Math.Pow(B1,2) * m - A1 * B1 * n - A1 * C1 + Wurzel1 );
					p1.y = ( 1.0/( Math.Pow(A1,2) + Math.Pow(B1,2) ) ) * 
						( Math.Pow(A1,2) * n - A1 * B1 * m - B1 * C1 - Wurzel2 );
					p2.x = ( 1.0/( Math.Pow(A1,2) + Math.Pow(B1,2) ) ) * 
						( Math.Pow(B1,2) * m - A1 * B1 * n - A1 * C1 - Wurzel1 );
					p2.y = ( 1.0/( Math.Pow(A1,2) + Math.Pow(B1,2) ) ) * 
						( Math.Pow(A1,2) * n - A1 * B1 * m - B1 * C1 + Wurzel2 );

					return_value = true;
				}

			return return_value;
		} // bool GetKreisGerade()

		// -- -----------------------------------------------------------------------<P>
		// Description:
		//     Berechnet die Schnittpunkte einer geraden mit einem Kreis.
		//     returnvalue:
		//     // wenn true, dann sind die ergebnisse aua 
		//     // wenn false, dann gib es keinen schnittpkt bzw keine tangenten
		// - -----------------------------------------------------------------------<P>
        public static bool GetKreisGerade2Points(Point2D pg1, Point2D pg2, Point2D pMk, double rk, ref Point2D p1, ref Point2D p2)
        {
            // Point2D is a reference type, so the by-value overload already fills the caller's
            // points.
            return GetKreisGerade2Points(pg1, pg2, pMk, rk, p1, p2);
        }

		public static bool GetKreisGerade2Points(Point2D pg1, Point2D pg2, Point2D pMk, double rk, Point2D p1, Point2D p2)
		{
			bool	bInterSecPnt;
			double	Nenner;

			Nenner = pg1.x - pg2.x;
			double Zaehler = pg1.y - pg2.y;
			bInterSecPnt = true;

			// Sloped lines go through the slope form; vertical and horizontal ones are solved
			// directly.
			if (Nenner != 0 && Zaehler != 0)
			{
				//System == Geradengleichnung 
				double m = Zaehler / Nenner ;
				double n = pg1.y - (m * pg1.x);
				bInterSecPnt = GetKreisGerade (m, n, pMk, rk, ref p1, ref p2);

			}
			else if (Nenner == 0)
			{
				// If the endpoints are identical, this branch treats them as a vertical line.
				p1.x = pg1.x;
				p2.x = pg1.x;
				p1.y = pMk.y + (Math.Sqrt ((Math.Pow (rk, 2) - Math.Pow(p1.x - pMk.x, 2))));
				p2.y = pMk.y - (Math.Sqrt ((Math.Pow (rk, 2) - Math.Pow(p2.x - pMk.x, 2))));
			}
			else if (Zaehler == 0)
			{
				p1.y = pg1.y;
				p2.y = pg1.y;
				p1.x = pMk.x + (Math.Sqrt ((Math.Pow (rk, 2) - Math.Pow(p1.y - pMk.y, 2))));
				p2.x = pMk.x - (Math.Sqrt ((Math.Pow (rk, 2) - Math.Pow(p2.y - pMk.y, 2))));
			}
			return bInterSecPnt;
		} // void GetKreisGerade2Points()

		// -- -----------------------------------------------------------------------<P>
		// Description:
		//     Berechnet einen Punkt in Polarkoordinaten
		// - -----------------------------------------------------------------------<P>
        public static void GetPunktPolar(Point2D pStart, double Winkel, double Radius, ref Point2D pEnd)
        {
            GetPunktPolar(pStart, Winkel, Radius, pEnd);
        }


        /// <summary>
        /// Winkel is in radians, e.g. angle 0 and radius 5 from (1;1) give (6;1).
        /// </summary>
        public static void GetPunktPolar(Point2D pStart, double Winkel, double Radius, Point2D pEnd)
		{
			pEnd.x = pStart.x + (Radius * Math.Cos(Winkel)); 
			pEnd.y = pStart.y + (Radius * Math.Sin(Winkel));
		} // void GetPunktPolar()

		// - -----------------------------------------------------------------------<P>
		public static bool CalcArcParams(double p1x, double p1y, double p2x, double p2y, double p3x, double p3y, IPoint2D M, ref double rUm, ref double alphaStart, ref double alphaEnd)
		{
		    // Circle through three points from the crossing of two perpendicular bisectors.
		    // Floating-point division does not throw, so vertical or horizontal chords yield
		    // infinite or NaN values and true is still returned.
		    try
			{
				//Mittelsenkrechte dieser beiden Linien schneiden -> M Punkt der Kreisumlinie
				double m1 = (p2y - p1y) / (p2x - p1x);
				double m2 = (p2y - p3y) / (p2x - p3x);
				double m1m = -1 / m1;
				double m2m = -1 / m2;
				double n1x = p1x + (p2x - p1x) / 2;
				double n1y = p1y + (p2y - p1y) / 2;
				double n2x = p2x + (p3x - p2x) / 2;
				double n2y = p2y + (p3y - p2y) / 2;
				double n1 = n1y - n1x * (m1m);
				double n2 = n2y - n2x * (m2m);

				//Kreis M 
				M.x = (n2 - n1) / (m1m - m2m);
				M.y = (m1m * M.x) + n1;

				//Radius
				rUm = Math.Sqrt(Math.Pow(M.x - p1x, 2) + Math.Pow(M.y - p1y, 2));

				//Start- und Endwinkel
				alphaStart = Math.Atan2(p1y - M.y, p1x - M.x);
				alphaEnd = Math.Atan2(p3y - M.y, p3x - M.x);
			}
			catch
			{
				return false;
			}

			return true;
		}  // bool CalcArcParams()

		// -- -----------------------------------------------------------------------<P>
		// Description:
		//     Berechnet die Rundungsparameter innerhalb der Anschlussstrecke
		// - -----------------------------------------------------------------------<P>
		public static bool abrunden(Point2D g1p1, Point2D g1p2, Point2D g2p1, Point2D g2p2, double r, ref Point2D psg1g2, ref Point2D psg1b, ref Point2D psg2b, ref Point2D pmb)
		{
			double dyb = 0;
			double dxb = 0;

			try
			{
				// Directions are taken from p2 towards p1 of each line, so p1 must lie on the leg
				// to be rounded.
				double come = Math.Atan2(g1p1.y - g1p2.y, g1p1.x - g1p2.x);
				double gones = Math.Atan2(g2p1.y - g2p2.y, g2p1.x - g2p2.x);
				// Winkelhalbierende
				double wh = Math.Atan2((Math.Sin(come) + Math.Sin(gones))/2, (Math.Cos(come) + Math.Cos(gones))/2);

				// Schnittpunkt der Geraden
				GetGeradenSchnittPkt4Pts(ref psg1g2,  g1p1, g1p2, g2p1, g2p2);

				// Abstand Ges --> Bko
                if (Math.Sin(wh - come) == 0)
                {
                    dyb = r;
                }
                else
                {
                    // The centre lies on the bisector at r / sin(half angle) from the corner, e.g.
                    // a 90 degree corner with r=1 gives about 1.414.
                    dyb = Math.Abs(r / Math.Sin(wh - come));
                }

				pmb.x = psg1g2.x + dyb * Math.Cos(wh);
				pmb.y = psg1g2.y + dyb * Math.Sin(wh);

				// Abstand Ges --> BKap (in Strecken-1-Richtung)
                if (Math.Tan(wh - come) == 0)
                {
                    dxb = r;
                }
                else
                {
                    // The tangent points lie r / tan(half angle) from the corner along each leg,
                    // e.g. 1 for a 90 degree corner with r=1.
                    dxb = Math.Abs(r / Math.Tan(wh - come));
                }

				// Kreisanfang Punkte         Strecken  1 beginnen im Ges              Steiegung der Strecke 1          distanz
				psg1b.x  = psg1g2.x  + dxb * Math.Cos(come);
				psg1b.y  = psg1g2.y  + dxb * Math.Sin(come);

				// Abstand Ges --> BKap (in Strecken-2-Richtung)
				// Kreisanfang Punkte         Strecken  2 beginnen im Ges              Steiegung der Strecke 2          distanz
				psg2b.x = psg1g2.x + dxb * Math.Cos(gones);
				psg2b.y = psg1g2.y + dxb * Math.Sin(gones);

				return true;
			}
			catch
			{
				return false;
			}
		} // bool abrunden()

		// -- -----------------------------------------------------------------------<P>
		// Description:
		//     Berechnet den Kreismittelpunkt von 2 Punkten.
		// - -----------------------------------------------------------------------<P>
		public static void GetKreisMittelpunkt(double Radius, Point2D p1, Point2D p2, Point2D pNear, ref Point2D pM)
		{
			double			r;
			r = Radius * Radius;
	
			double		    x1 = p1.x;   double    y1 = p1.y;   
			double			x2 = p2.x;   double	   y2 = p2.y;

			// The points at distance Radius from both p1 and p2 lie on their perpendicular
			// bisector x = m*y + n; equal x of the points divides by zero.
			double m = -(( -2 * y1 - -2 * y2 )/( -2 * x1 - -2 * x2 ));

			double n = -( (x1*x1+y1*y1-r-(x2*x2+y2*y2-r)) / ( -2 * x1 - -2 * x2 ) );

			double p = ( -2 * (x1 - n)*m - 2 * y1 ) / ( m*m + 1 );
			double q = ( (x1 - n) * (x1 - n)  +  y1*y1 - r ) / (m*m + 1);

			// The two roots are the y values of both candidate centres; if the points are more
			// than 2*Radius apart, the roots are NaN.
			double m1 = -p / 2 + Math.Sqrt( p*p/4 - q );
			double m2 = -p / 2 - Math.Sqrt( p*p/4 - q );
			double x1Helper = m * m1 + n;
			double x2Helper = m * m2 + n;

			Point2D pMHelper1 = new Point2D();
			Point2D pMHelper2 = new Point2D();

			pMHelper1.x = x1Helper;
			pMHelper1.y = m1;
			pMHelper2.x = x2Helper;
			pMHelper2.y = m2;

			if( Point_distance( pNear, pMHelper1 ) < Point_distance( pNear, pMHelper2 ) )
			{
				// Reassigns only the ref local; the caller receives a new instance, and its
				// earlier pM object is left unchanged.
				pM = pMHelper1;
			}
			else
			{
				pM = pMHelper2;
			}

		} // void GetKreisMittelpunkt()

	} // class calcUnit
}

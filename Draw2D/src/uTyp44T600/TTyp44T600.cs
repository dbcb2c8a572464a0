/*
 * Builds the 2D drawing of a type-44 part from one table row. MapDimsToProperties copies the row's
 * columns into private fields. GenerateElements turns those fields into points, lines, arcs and
 * circles, plus named mark points placed relative to pMb, half of E below the origin. Both drawing
 * branches read the dimension fields, so they depend on the mapping having filled them. The nested
 * Creator accepts part numbers starting with "44" whose fifth character is '5' and builds the part
 * through the private constructor.
 */
using System;

using calcUnit;

using Draw2D;



using uPart;

using uPartInterfaces;

using uTypes;
using uIntTyp44T600;

using Interface2D;

namespace uTyp44T600
{
	/// <summary>
	/// Dimensions come from table Typ443. Views.Side is drawn as the top view and every other view
	/// as the section across the pipe, both mostly mirrored about x = 0.
	/// </summary>
	public class Ttyp44T600 : TPart, IDraw, IPart, IDebug, ITyp44T600
	{
		/// <summary>
		/// Dimension values written only in MapDimsToProperties and exposed read-only through the
		/// matching properties below; GenerateElements reads them directly.
		/// </summary>
		private double fA1;
		private double fB1;
		private double fD1;
		private double fDA;
		private double fK1;
		private double fT4;
		private double fF5;
		private double fs3;
		private double fU1;
		private double fB3;
		private double fB;
		private double fC2;
		private double fB4;
		private double fs;
		private double fC4;
		private double fE4;
		private double fdb2;
		private double fdb3;
		private double fC1;
		private double fdb4;
		private double fF1;
		private double fG1;
		private double fH1;
		private double fJ1;
		private double fQ1;
		private double fL1;
		private double fN1;

		/// <summary>
		/// Privater Standard-Konstruktor, ruft Basisklassenkonstruktor auf
		/// wird von der PartFactory aufgerufen
		/// </summary>
		/// <param name="PartFactory">Instanz der Bauteilfabrik</param>
		/// <param name="Parameter">Parameter</param>
		private Ttyp44T600(IPartFactory PartFactory, ICreateParameter Parameter) 
			: base(PartFactory, Parameter)
		{
		}

		protected override string TableName
		{
			get { return "Typ443"; }
		}

		public double A1
		{
			get { return fA1; }
		}
		public double B1
		{
			get { return fB1; }
		}
		public double D1
		{
			get { return fD1; }
		}
		public double DA
		{
			get { return fDA; }
		}
		public double K1
		{
			get { return fK1; }
		}
		public double T4
		{
			get { return fT4; }
		}
		public double F5
		{
			get { return fF5; }
		}
		public double s3
		{
			get { return fs3; }
		}
		public double U1
		{
			get { return fU1; }
		}
		public double B3
		{
			get { return fB3; }
		}
		public double B
		{
			get { return fB; }
		}
		public double C2
		{
			get { return fC2; }
		}
		public double B4
		{
			get { return fB4; }
		}
		public double s
		{
			get { return fs; }
		}
		public double C4
		{
			get { return fC4; }
		}
		public double E4
		{
			get { return fE4; }
		}
		public double db2
		{
			get { return fdb2; }
		}
		public double db3
		{
			get { return fdb3; }
		}
		public double C1
		{
			get { return fC1; }
		}
		public double db4
		{
			get { return fdb4; }
		}
		public double F1
		{
			get { return fF1; }
		}
		public double G1
		{
			get { return fG1; }
		}
		public double H1
		{
			get { return fH1; }
		}
		public double J1
		{
			get { return fJ1; }
		}
		public double Q1
		{
			get { return fQ1; }
		}
		public double L1
		{
			get { return fL1; }
		}
		public double N1
		{
			get { return fN1; }
		}

		/// <summary>
		/// Variable Maße den Properties zuweisen,
		/// wird beim Parameterwechsel von <see cref="Parameter1"/> aufgerufen
		/// </summary>
		protected override void MapDimsToProperties()
		{
			// fTypeNo and fE are inherited fields; fE sets the height of the lower centre line in
			// both views. Some fields differ in name from their column: fDA comes from "Da", fT4
			// from 't', fs from 's', fdb2 from "d2_x" and fdb4 from "DB4".
			fTypeNo = Dims["Typ"].AsString;
			fDA = Dims["Da"].AsFloat;
			fE = Dims['E'].AsFloat;
			fA1 = Dims["A1"].AsFloat;
			fB1 = Dims["B1"].AsFloat;
			fC1 = Dims["C1"].AsFloat;
			fD1 = Dims["D1"].AsFloat;
			fF1 = Dims["F1"].AsFloat;
			fG1 = Dims["G1"].AsFloat;
			fH1 = Dims["H1"].AsFloat;
			fJ1 = Dims["J1"].AsFloat;
			fK1 = Dims["K1"].AsFloat;
			fL1 = Dims["L1"].AsFloat;
			fN1 = Dims["N1"].AsFloat;
			fQ1 = Dims["Q1"].AsFloat;
			fU1 = Dims["U1"].AsFloat;
			fs = Dims['s'].AsFloat;
			fT4 = Dims['t'].AsFloat;
			fF5 = Dims["F5"].AsFloat;
			fs3 = Dims["s3"].AsFloat;
			fB3 = Dims["B3"].AsFloat;
			fB = Dims['B'].AsFloat;
			fC2 = Dims["C2"].AsFloat;
			fB4 = Dims["B4"].AsFloat;
			fC4 = Dims["C4"].AsFloat;
			fE4 = Dims["E4"].AsFloat;
			fdb2 = Dims["d2_x"].AsFloat;
			fdb3 = Dims["d3"].AsFloat;
			fdb4 = Dims["DB4"].AsFloat;
		}

		/// <summary>
		/// Elemente generieren
		/// </summary>
		protected override void GenerateElements()
		{
			base.GenerateElements();

			Point2D p0 = new Point2D();
			Point2D p1 = new Point2D();
			Point2D pM2 = new Point2D();
			Point2D p2 = new Point2D();
			Point2D p3 = new Point2D();
			Point2D p4 = new Point2D();
			Point2D p5 = new Point2D();
			Point2D p6 = new Point2D();
			Point2D p7 = new Point2D();
			Point2D p8 = new Point2D();
			Point2D p9 = new Point2D();
			Point2D p10 = new Point2D();
			Point2D p11 = new Point2D();
			Point2D p12 = new Point2D();
			Point2D p13 = new Point2D();
			Point2D p14 = new Point2D();
			Point2D p15 = new Point2D();
			Point2D p16 = new Point2D();
			Point2D p20 = new Point2D();
			Point2D p21 = new Point2D();
			Point2D p17 = new Point2D();
			Point2D p18 = new Point2D();
			Point2D p23 = new Point2D();
			Point2D p24 = new Point2D();
			Point2D p25 = new Point2D();
			Point2D p26 = new Point2D();
			Point2D p27 = new Point2D();
			Point2D p28 = new Point2D();
			Point2D p29 = new Point2D();
			Point2D p30 = new Point2D();
			Point2D p31 = new Point2D();
			Point2D p32 = new Point2D();
			Point2D p33 = new Point2D();
			Point2D p34 = new Point2D();
			Point2D p35 = new Point2D();
			Point2D p36 = new Point2D();
			Point2D p37 = new Point2D();
			Point2D p38 = new Point2D();
			Point2D p39 = new Point2D();
			Point2D p50 = new Point2D();
			Point2D p51 = new Point2D();
			Point2D p52 = new Point2D();
			Point2D p53 = new Point2D();
			Point2D p54 = new Point2D();
			Point2D p55 = new Point2D();
			double ks;
			double faktorHalb;
			double faktorZweiDrittel;
			bool kreisFehler;
			Point2D pMb = new Point2D();

			// Scale factors: 0.5 is applied to s, B4 and T4, and 2/3 to C4, s3 and the db2 circle.
			faktorHalb = 0.5;
			faktorZweiDrittel = 2.0 / 3.0;

			// Top view: y values are measured from the origin p0, with the block bottom at -K1 and
			// the lower centre line at -E.
			if (viewMode == Views.Side)
			{
				p0.x = 0.0;
				p0.y = 0.0;
				pMb.x = p0.x;
				pMb.y = p0.y - fE / 2.0;
				this.AddMarkPoint(pMb, p0, "pBasis");
				p1.x = p0.x;
				p1.y = p0.y;
				pM2.x = p0.x;
				// pM2 lies U1 above the block bottom at -K1; p2 and p4 straddle it by B3/2, so
				// lines p2–p3 and p4–p5 bound a band B3 high centred on pM2.
				pM2.y = p1.y - fK1 + fU1;
				p2.x = p0.x;
				p2.y = pM2.y - fB3 / 2.0;
				// Band lines end half a wall thickness s inside the outer edge -B/2; e.g. B=200
				// and s=10 give x=-95.
				p3.x = p0.x - fB / 2.0 + fs * faktorHalb;
				p3.y = p2.y;
				p4.x = p0.x;
				p4.y = p2.y + fB3;
				p5.x = p3.x;
				p5.y = p4.y;
				p6.x = p0.x;
				p6.y = p0.y + fC2;
				p7.x = p3.x;
				p7.y = p6.y;
				// p8–p11 form a rectangle from x=-B/2+s/2 out to -B/2, spanning y from -K1 up by
				// B1; p12–p13 cross it D1 above its bottom.
				p8.x = p3.x;
				p8.y = p0.y - fK1;
				p9.x = p8.x;
				p9.y = p8.y + fB1;
				p10.x = p0.x - fB / 2.0;
				p10.y = p9.y;
				p11.x = p10.x;
				p11.y = p8.y;
				p12.x = p11.x;
				p12.y = p11.y + fD1;
				p13.x = p8.x;
				p13.y = p12.y;
				// Start of the step line p14–p15–p16–p20: 2/3 of C4 left of the axis, dropping U1
				// from the band's lower line.
				p14.x = p2.x - fC4 * faktorZweiDrittel;
				p14.y = p2.y;
				p15.x = p14.x;
				p15.y = p14.y - fU1;
				// p16 sits a quarter of B4 left of the axis. If that is nearer the axis than p14,
				// p14 and p15 are pulled in to it so the step stays vertical. Example: C4=30 gives
				// p14.x=-20, B4=60 gives p16.x=-15, so both move to -15.
				p16.x = p2.x - fB4 / 2.0 * faktorHalb;
				if (p16.x > p15.x)
				{
					p14.x = p16.x;
					p15.x = p16.x;
				}
				p16.y = pM2.y - fE4;
				p20.x = p16.x;
				// The step ends E below the origin, then half of DA plus half of T4 further down.
				p20.y = p0.y - fE - fDA / 2.0 - fT4 * faktorHalb;
				p21.x = p0.x;
				p21.y = p20.y;

				// Kreis außen
				try
				{
					// calcUnit fills p23 and p25 from the line p4–p5, centre p1 and radius db3.
					// p24 is the circle's top point, so the three points define an arc. Any
					// exception only sets kreisFehler, and a full circle is drawn instead.
					calcUnit.calcUnit.GetKreisGerade2Points(p4, p5, p1, fdb3, ref p23, ref p25);
					p24.x = p1.x;
					p24.y = p1.y + fdb3;
					kreisFehler = false;
				}
				catch
				{
					kreisFehler = true;
				}

				// p26–p29 outline a db4 square left of the block, centred U1 above its bottom;
				// only three sides are drawn, leaving the side on x=p11.x open.
				p26.x = p11.x;
				p26.y = p11.y + fU1 + fdb4 / 2.0;
				p27.x = p26.x - fdb4;
				p27.y = p26.y;
				p28.x = p27.x;
				p28.y = p27.y - fdb4; 
				p29.x = p26.x;
				p29.y = p28.y;
				p30.x = p26.x;

				// p30 sits db4/2 off y=0 and p32 ends on a square edge. Example K1=100, U1=40,
				// db4=20: p26.y=-50, p30.y=10, p32.y=-50. With K1=30: p26.y=20, p29.y=0,
				// p30.y=-10, p32.y=0.
				if (fK1 >= fU1)
				{
					p30.y = p11.y + fK1 + fdb4 / 2.0;
					p32.y = p26.y;
				}
				else
				{
					p30.y = p11.y + fK1 - fdb4 / 2.0;
					p32.y = p29.y;
				}

				// p31–p32 runs a quarter of db4 inside the square's outer side x=p11.x-db4.
				p31.x = p26.x - 0.75 * fdb4;
				p31.y = p30.y;
				p32.x = p31.x;

				// Centre lines overshoot by 20. p50–p51 runs along the axis, p52–p53 at y=-E and
				// p54–p55 at y=0. The right ends repeat the left end's distance to the axis, so
				// each line is symmetric.
				p50.x = p6.x;
				p50.y = p6.y + 20.0;
				p51.x = p50.x;
				p51.y = p20.y - 20.0;
				p52.x = p20.x - 20.0;
				p52.y = p0.y - fE;
				p53.x = p50.x + 
					System.Math.Abs(p52.x - p50.x);
				p53.y = p52.y;
				p54.x = p27.x - 20.0;
				p54.y = p0.y;
				p55.x = p50.x + System.Math.Abs(p54.x - p50.x);
				p55.y = p54.y;

				// Part-line layer for everything up to the next SetLayerColorLineTyp call.
				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

				// die auszuspiegelnden Linien und Bögen zeichnen
				this.AddMirrorXLine(p2, p3,p0.x) ;
				this.AddMirrorXLine(p4, p5,p0.x) ;
				// Drawn once, not mirrored, because pM2 lies on the axis.
				this.AddCircle( pM2,fdb2 * faktorZweiDrittel );
				this.AddMirrorXLine(p6, p7,p0.x) ;
							
				// The outer circle or arc is drawn only when its top, db3 above p1, rises above
				// the band's upper line p4–p5.
				if ( p1.y + fdb3 > p4.y )
				{
					if (kreisFehler)
					{
						this.AddCircle( p1, fdb3 );
					}
					else
					{
						// Bogen zeichnen
						this.AddArc3Points( p23, p24, p25 );
					}
				}
				
				this.AddMirrorXLine(p8, p9,p0.x) ;
				this.AddMirrorXLine(p9, p10,p0.x) ;
				this.AddMirrorXLine(p10, p11,p0.x) ;
				this.AddMirrorXLine(p11, p8,p0.x) ;
				this.AddMirrorXLine(p12, p13,p0.x) ;
				this.AddMirrorXLine(p14, p15,p0.x) ;
				this.AddMirrorXLine(p15, p16,p0.x) ;
				this.AddMirrorXLine(p16, p20,p0.x) ;
				this.AddMirrorXLine(p20, p21,p0.x) ;
				this.AddMirrorXLine(p26, p27,p0.x) ;
				this.AddMirrorXLine(p27, p28,p0.x) ;
				this.AddMirrorXLine(p28, p29,p0.x) ;
				this.AddMirrorXLine(p30, p31,p0.x) ;
				this.AddMirrorXLine(p31, p32,p0.x) ;

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

				this.AddLine( p50,p51 );
				this.AddLine( p52,p53 );
				this.AddLine( p54,p55 );

				// Labels are the names exposed for the points and do not follow the local variable
				// names; e.g. p2 is marked as "p0".
				this.AddMarkPoint(pMb, p1, "pM1");
				this.AddMarkPoint(pMb, pM2, "pM2");
				this.AddMarkPoint(pMb, p2, "p0");
				this.AddMarkPoint(pMb, p3, "p1");
				this.AddMarkPoint(pMb, p4, "p2");
				this.AddMarkPoint(pMb, p5, "p3");
				this.AddMarkPoint(pMb, p6, "p4");
				this.AddMarkPoint(pMb, p7, "p5");
				this.AddMarkPoint(pMb, p8, "p6");
				this.AddMarkPoint(pMb, p9, "p7");
				this.AddMarkPoint(pMb, p10, "p8");
				this.AddMarkPoint(pMb, p11, "p9");
				this.AddMarkPoint(pMb, p12, "p10");
				this.AddMarkPoint(pMb, p13, "p11");
				this.AddMarkPoint(pMb, p14, "p12");
				this.AddMarkPoint(pMb, p15, "p13");
				this.AddMarkPoint(pMb, p16, "p14");
				this.AddMarkPoint(pMb, p20, "p15");
				this.AddMarkPoint(pMb, p21, "p16");
				this.AddMarkPoint(pMb, p23, "pkb1");
				this.AddMarkPoint(pMb, p24, "pkb2");
				this.AddMarkPoint(pMb, p25, "pkb3");
				this.AddMarkPoint(pMb, p26, "p20");
				this.AddMarkPoint(pMb, p27, "p21");
				this.AddMarkPoint(pMb, p28, "p22");
				this.AddMarkPoint(pMb, p29, "p23");
				this.AddMarkPoint(pMb, p30, "p24");
				this.AddMarkPoint(pMb, p31, "p25");
				this.AddMarkPoint(pMb, p32, "p26");
				this.AddMarkPoint(pMb, p50, "p50");
				this.AddMarkPoint(pMb, p51, "p51");
				this.AddMarkPoint(pMb, p52, "p52");
				this.AddMarkPoint(pMb, p53, "p53");
				this.AddMarkPoint(pMb, p54, "p54");
				this.AddMarkPoint(pMb, p55, "p55");

			}
			else
			{
				// Arc radius from chord width A1 and rise h=B1−D1: r=((A1/2)²+h²)/(2h). Example
				// A1=80, B1=30, D1=10: h=20, r=(1600+400)/40=50. The formula needs B1 ≠ D1.
				ks = (Math.Pow(fA1 / 2.0, 2) + Math.Pow(fB1 - fD1, 2)) / (2.0 * (fB1 - fD1));

				p0.x = 0.0;
				p0.y = 0.0;
				pMb.x = p0.x;
				pMb.y = p0.y - fE / 2.0;
				this.AddMarkPoint(pMb, p0, "pBasis");
				p1.x = p0.x;
				p1.y = p0.y - fE;

				pM2.x = p0.x;
				// pM2 is ks below the crown p17, at -K1+B1.
				pM2.y = p0.y - fK1 + fB1 - ks;
				p2.x = p0.x;
				p2.y = p0.y - fK1;
				p17.x = p2.x;
				p17.y = p2.y + fB1;

				// p3, p4 and the opposite corner p18 bound the A1-wide base, D1 high; the arc
				// p18–p17–p4 caps it.
				p3.x = p2.x - fA1 / 2.0;
				p3.y = p2.y;
				p4.x = p3.x;
				p4.y = p3.y + fD1;
				p18.x = p2.x + fA1 / 2.0;
				p18.y = p4.y;

				// Pipe wall: inner line at p7, DA/2 from the axis, and outer line at p5, half of
				// T4 further out. Both run from y=-K1 down to the pipe centre height -E, where the
				// quarter arcs continue them.
				p7.x = p2.x - fDA / 2.0;
				p7.y = p2.y;
				p5.x = p7.x - fT4 * faktorHalb;
				p5.y = p7.y;
				p6.x = p5.x;
				p6.y = p1.y;
				p8.x = p7.x;
				p8.y = p6.y;
				// p9 is F5/2 left of the axis, DA/2 above p1. p11–p12–p13 repeat p7–p9–p10 shifted
				// inward by 2/3 of s3.
				p9.x = p2.x - fF5 / 2.0;
				p9.y = p1.y + fDA / 2.0;
				p10.x = p2.x;
				p10.y = p9.y;
				p11.x = p7.x + fs3 * faktorZweiDrittel;
				p11.y = p7.y;
				p12.x = p9.x + fs3 * faktorZweiDrittel;
				p12.y = p9.y + fs3 * faktorZweiDrittel;
				p13.x = p10.x;
				p13.y = p12.y;

				// Kontur Mitte
				p26.x = p0.x;
				// p3.y+K1 is 0, so the H1-by-L1 rectangle and the db4 hole at p30, C1/2 from the
				// axis, are centred on y=0.
				p26.y = p3.y + fK1 + fL1 / 2.0;
				p27.x = p26.x - fH1 / 2.0;
				p27.y = p26.y;
				p28.x = p27.x;
				p28.y = p27.y - fL1;
				p29.x = p26.x;
				p29.y = p28.y;
				p30.x = p0.x - fC1 / 2.0;
				p30.y = p3.y + fK1;

				// Kontur rechts
				p31.x = p0.x - fG1 / 2.0 + fF1 + fJ1;
				p31.y = p3.y + fU1 + fN1 / 2.0;
				p32.x = p31.x - fJ1;
				p32.y = p31.y;
				p33.x = p32.x;
				p33.y = p32.y - fN1;
				p34.x = p31.x;
				p34.y = p33.y;

				p35.x = p32.x - fF1;
				p35.y = p32.y;
				p36.x = p35.x - fJ1;
				p36.y = p35.y;
				p37.x = p36.x;
				p37.y = p33.y;
				p38.x = p35.x;
				p38.y = p37.y;

				// Hole centre lies Q1 plus db4/2 inward from the base corner p3, at the slot
				// height.
				p39.x = p3.x + fQ1 + fdb4 / 2.0;
				p39.y = p3.y + fU1;

				// p50–p51 runs along the axis from 20 above the crown to 20 below the outer pipe
				// wall. p52–p53 lies at y=-E, symmetric about p1. p54–p55 is a 40-long mark at the
				// origin.
				p50.x = p17.x;
				p50.y = p17.y + 20.0;
				p51.x = p1.x;
				p51.y = p1.y - (fDA / 2.0 + fT4 * faktorHalb) - 20.0;
				p52.x = p6.x - 20.0;
				p52.y = p6.y;
				p53.x = p52.x + 2.0 * System.Math.Abs(p52.x - p1.x);
				p53.y = p52.y;
				p54.x = p0.x - 20.0;
				p54.y = p0.y;
				p55.x = p0.x + 20.0;
				p55.y = p0.y;

				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

				// die auszuspiegelnden Linien und Bögen zeichnen
				this.AddArc3Points( p18,p17,p4 ) ;

				this.AddMirrorXLine(p2, p3,p0.x) ;
				this.AddMirrorXLine(p3, p4,p0.x) ;
				this.AddMirrorXLine(p5, p6,p0.x) ;
				this.AddMirrorXLine(p7, p8,p0.x) ;
				// Angles are in radians: π to 1.5π is the quarter from the left-most point to the
				// bottom, and mirroring closes the lower half.
				this.AddMirrorXArc( p1, fDA / 2.0, Math.PI, Math.PI * 1.5, p0.x) ;
				this.AddMirrorXArc( p1, fDA / 2.0 + fT4 * faktorHalb, Math.PI, Math.PI * 1.5, p0.x) ;
				this.AddMirrorXLine(p7, p9,p0.x) ;
				this.AddMirrorXLine(p9, p10,p0.x) ;
				this.AddMirrorXLine(p11, p12,p0.x) ;
				this.AddMirrorXLine(p12, p13,p0.x) ;
				this.AddMirrorXLine(p26, p27,p0.x) ;
				this.AddMirrorXLine(p27, p28,p0.x) ;
				this.AddMirrorXLine(p28, p29,p0.x) ;
				this.AddMirrorXCircle( p30,fdb4/2.0, p0.x ) ;
				this.AddMirrorXLine(p31, p32,p0.x) ;
				this.AddMirrorXLine(p32, p33,p0.x) ;
				this.AddMirrorXLine(p33, p34,p0.x) ;
				this.AddMirrorXLine(p34, p31,p0.x) ;
				this.AddMirrorXLine(p35, p36,p0.x) ;
				this.AddMirrorXLine(p36, p37,p0.x) ;
				this.AddMirrorXLine(p37, p38,p0.x) ;
				this.AddMirrorXLine(p38, p35,p0.x) ;
				this.AddMirrorXCircle( p39,fdb4/2.0, p0.x ) ;

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

				this.AddLine( p50,p51 );
				this.AddLine( p52,p53 );
				this.AddLine( p54,p55 );

				this.AddMarkPoint(pMb, p1, "pM1");
				this.AddMarkPoint(pMb, p2, "p0");
				this.AddMarkPoint(pMb, p3, "p1");
				this.AddMarkPoint(pMb, p4, "p2");
				this.AddMarkPoint(pMb, p5, "p3");
				this.AddMarkPoint(pMb, p6, "p4");
				this.AddMarkPoint(pMb, p7, "p5");
				this.AddMarkPoint(pMb, p8, "p6");
				this.AddMarkPoint(pMb, p9, "p7");
				this.AddMarkPoint(pMb, p10, "p8");
				this.AddMarkPoint(pMb, p11, "p9");
				this.AddMarkPoint(pMb, p12, "p10");
				this.AddMarkPoint(pMb, p13, "p11");
				this.AddMarkPoint(pMb, p17, "p0_B1");
				this.AddMarkPoint(pMb, p18, "p2s");
				this.AddMarkPoint(pMb, p26, "p20");
				this.AddMarkPoint(pMb, p27, "p21");
				this.AddMarkPoint(pMb, p28, "p22");
				this.AddMarkPoint(pMb, p29, "p23");
				this.AddMarkPoint(pMb, p30, "p24");
				this.AddMarkPoint(pMb, p31, "p25");
				this.AddMarkPoint(pMb, p32, "p26");
				this.AddMarkPoint(pMb, p33, "p27");
				this.AddMarkPoint(pMb, p34, "p28");
				this.AddMarkPoint(pMb, p35, "p29");
				this.AddMarkPoint(pMb, p36, "p30");
				this.AddMarkPoint(pMb, p37, "p31");
				this.AddMarkPoint(pMb, p38, "p32");
				this.AddMarkPoint(pMb, p39, "p33");
				this.AddMarkPoint(pMb, p50, "p50");
				this.AddMarkPoint(pMb, p51, "p51");
				this.AddMarkPoint(pMb, p52, "p52");
				this.AddMarkPoint(pMb, p53, "p53");
				this.AddMarkPoint(pMb, p54, "p54");
				this.AddMarkPoint(pMb, p55, "p55");

			}
		}

		/// <summary>
		/// Erzeugt Bauteile vom Typ 44 mit Kennziffer 5 an fünfter Stelle
		/// </summary>
		public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator
		{
			/// <summary>
			/// At least six characters are needed before index 4 is read. "440050" passes, "440060"
			/// fails.
			/// </summary>
			public override bool IsResponsibleFor(string PartNo)
			{
				if (PartNo.Length < 6)
				{
					return false;
				}
				return PartNo.StartsWith("44") && PartNo[4] == '5';
			}

			public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{
				// Returns null rather than throwing when the type number is not accepted.
				if (!IsResponsibleFor(Parameter.TypeNo))
				{
					return null;
				}
				return new Ttyp44T600(PartFactory, Parameter);
			}
		}
	}
}

/*
 * Builds a left-right symmetric part drawing from its dimension table, in a front view or a second
 * view chosen by viewMode. MapDimsToProperties copies the named dimensions into public properties.
 * GenerateElements then computes the right half of each outline relative to a base point (0, G),
 * rounds corners with calcUnit.abrunden, and emits lines and arcs through the AddMirrorX calls,
 * followed by two center lines and marked points. The front-view branch returns early, so
 * everything after it belongs to the other view. Construction goes only through the nested
 * Creator, which accepts type numbers beginning with "60".
 */
using System;

using Interface2D;
using uTypes;

using calcUnit;

using uPartInterfaces;
using Draw2D;

using uPart;

using uIntTyp60;

namespace uTyp60
{
    public class TTyp60 : TPart, IDraw, IPart, IDebug, ITyp60
    {
		#region --------- Implementation of interface ITyp60 inkl. Properties ---------
		/// <summary>
		/// Set only by MapDimsToProperties and read by GenerateElements; no value is range-checked
		/// in the code shown.
		/// </summary>
		public double D2 { get; protected set; }
		public double A { get; protected set; }
		public double B { get; protected set; }
		public double C { get; protected set; }
		public double D { get; protected set; }
		public double F { get; protected set; }
		public double D3 { get; protected set; }
		public double G { get; protected set; }
		public double R1 { get; protected set; }
		public double R3 { get; protected set; }
		public double R4 { get; protected set; }
		public double R5 { get; protected set; }
		public double X { get; protected set; }
		#endregion

		/// <summary>
		/// Private, so only the nested Creator can create instances.
		/// </summary>
		private TTyp60(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) {}

        /// <summary>
        /// Copies each dimension from Dims into its property, with keys given as strings or chars
        /// as they appear in the table; fE is zeroed.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = this.Dims["Typ"].AsString;
            fE = 0;
            
            D2 = this.Dims["D2"].AsFloat;
            A = this.Dims['A'].AsFloat;
            B = this.Dims['B'].AsFloat;
            C = this.Dims['C'].AsFloat;
            D = this.Dims['D'].AsFloat;
            F = this.Dims['F'].AsFloat;
            D3 = this.Dims["D3"].AsFloat;
            G = this.Dims['G'].AsFloat;
            R1 = this.Dims["R1"].AsFloat;
            R3 = this.Dims["R3"].AsFloat;
            R4 = this.Dims["R4"].AsFloat;
            R5 = this.Dims["R5"].AsFloat;
            X = this.Dims['X'].AsFloat;
        }

		/// <summary>
		/// The base GenerateElements runs first. All points are local, so nothing carries over
		/// between calls.
		/// </summary>
		protected override void GenerateElements() {
			base.GenerateElements();

			Point2D pBasis = new Point2D(), p1 = new Point2D(), p2 = new Point2D(), p3 = new Point2D(),
					p4 = new Point2D(), p5 = new Point2D(), p6 = new Point2D(), p7 = new Point2D(),
					p8 = new Point2D(), p9 = new Point2D(), p10 = new Point2D(), p11 = new Point2D(),
					p12 = new Point2D(), p13 = new Point2D();
			Point2D p20 = new Point2D(), p21 = new Point2D(), p22 = new Point2D(), p23 = new Point2D();
			Point2D m1 = new Point2D(), m2 = new Point2D(), m3 = new Point2D();
			Point2D pResult = new Point2D();
			Point2D pDummy = new Point2D();
			double dArcDepth;
            Point2D p51 = new Point2D();
            Point2D p52 = new Point2D();
            Point2D p53 = new Point2D();
            Point2D p54 = new Point2D();
            Point2D p55 = new Point2D();
            Point2D p56 = new Point2D();
            Point2D p57 = new Point2D();
            Point2D p60 = new Point2D();
            Point2D p61 = new Point2D();
            Point2D p62 = new Point2D();
            Point2D p63 = new Point2D();

			
		    Point2D p7m = new Point2D();
		    Point2D p7_1 = new Point2D();
		    Point2D p7_2 = new Point2D();
		    Point2D p12_1 = new Point2D();
		    Point2D p12_2 = new Point2D();
		    Point2D p12m = new Point2D();
		    Point2D p13_1 = new Point2D();
		    Point2D p13_2 = new Point2D();
		    Point2D p13m = new Point2D();

		    Point2D p51_1 = new Point2D();
		    Point2D p51_2 = new Point2D();
		    Point2D p51m = new Point2D();
		    Point2D p52_1 = new Point2D();
		    Point2D p52_2 = new Point2D();
		    Point2D p52m = new Point2D();
		    Point2D p54_1 = new Point2D();
		    Point2D p54_2 = new Point2D();
		    Point2D p54m = new Point2D();
		    Point2D p55_1 = new Point2D();
		    Point2D p55_2 = new Point2D();
		    Point2D p55m = new Point2D();
		    Point2D p56_1 = new Point2D();
		    Point2D p56_2 = new Point2D();
		    Point2D p56m = new Point2D();

			
			// 1. alle notwendigen Punkte erzeugen

			// 1.1 Basispunkt erzeugen
			pBasis.x = 0;
			// With pBasis at (0, G), y = G - G = 0 is the level of m2 and of the horizontal center
			// line, and y = -B is the bottom edge.
			pBasis.y = G;

            // pResult = (-D3/3, -B + 2C/3) is only passed as the first argument of AddMarkPoint
            // calls and does not enter the geometry.
            pResult.x = -0.3333333333333333 * D3;
		    pResult.y = -B + 0.6666666666666666 * C;
			AddMarkPoint(pResult, pBasis, "pBasis");

			if (viewMode == Views.Front)
			{
				// Punkte berechnen
				p1.x = pBasis.x + (A / 2);
				p1.y = pBasis.y;
				p2.x = p1.x;
				p2.y = pBasis.y - G - B;
				p3.x = pBasis.x;
				p3.y = p2.y;
				// m1 = (0, G - A/2) with p4 at x = A/2 gives an arc of radius A/2 that ends at
				// pBasis on top. m2 = (0, 0) with p6 and p8 gives an arc of radius D3/2.
				m1.x = pBasis.x;
				m1.y = pBasis.y - (A / 2);
				p4.x = pBasis.x + (A / 2);
				p4.y = m1.y;
				p5.x = pBasis.x;
				p5.y = pBasis.y - A;
				m2.x = pBasis.x;
				m2.y = pBasis.y - G;
				p6.x = pBasis.x + (D3 / 2);
				p6.y = m2.y;
				p7.x = p6.x;
				// p7, p9, p10 and m3 all lie at y = C - B, that is, C above the bottom edge.
				p7.y = p6.y - (B - C);
				p8.x = m2.x;
				p8.y = m2.y + (D3 / 2);
				p9.x = pBasis.x;
				p9.y = p7.y;
				m3.x = pBasis.x + (A / 2) - R1;
				m3.y = p9.y;
				p10.x = p1.x;
				p10.y = p9.y;
				// dArcDepth = R1 - √(R1² - C²) moves p11 inward so that it lies on the circle of
				// radius R1 around m3, at offset (√(R1² - C²), -C) from m3. For example, R1 = 10
				// and C = 6 give √64 = 8 and dArcDepth = 2. The root needs R1 ≥ C to be real.
				dArcDepth = R1 - Math.Sqrt(R1 * R1 - C * C);
				p11.x = p2.x - dArcDepth;
				p11.y = p2.y;
				p12.x = pBasis.x + (D / 2);
				p12.y = p3.y;
				p13.x = p12.x;
				p13.y = p9.y;

				// The center lines reach 20 beyond the outline: the vertical one runs from G + 20
				// down to -B - 20, and the horizontal one lies at y = 0 across ±(A/2 + 20).
				p20.x = pBasis.x;
				p20.y = pBasis.y + 20;
				p21.x = pBasis.x;
				p21.y = p3.y - 20;
				p22.x = pBasis.x - (A / 2) - 20;
				p22.y = m2.y;
				p23.x = pBasis.x + (A / 2) + 20;
				p23.y = m2.y;

				// 2. Zeichnen
				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
				// Only the right half is computed; each AddMirrorX call also receives pBasis.x,
				// the vertical center line.
				AddMirrorXLine(p4, p10, pBasis.x);
				AddMirrorXArcCenter2Points(m1, p4, pBasis, pBasis.x);
				AddMirrorXArcCenter2Points(m2, p6, p8, pBasis.x);
				// abrunden fills p7_1, p7_2 and p7m from the lines p9–p13 and p6–p7 with radius
				// R5. These points become the end of line p6–p7_2 and the ends and center of the
				// arc. Each abrunden call must come before the Add calls that use its outputs, and
				// pDummy is overwritten by every call, so only its last value is marked.
				calcUnit.calcUnit.abrunden(p9, p13, p6, p7, R5, ref pDummy, ref p7_1, ref p7_2, ref p7m);
				AddMirrorXLine(p6, p7_2, pBasis.x);
				AddMirrorXArcCenter2Points(p7m, p7_1, p7_2, pBasis.x);
				AddMirrorXArcCenter2Points(m3, p11, p10, pBasis.x);
				AddMirrorXLine(p11, p3, pBasis.x);
				// The R5 corners at p13 and p12 both use line p12–p13. Their outputs shorten lines
				// p9–p13 and p12–p13, which are drawn as p9–p13_1 and p12_2–p13_2.
				calcUnit.calcUnit.abrunden(p9, p13, p12, p13, R5, ref pDummy, ref p13_1, ref p13_2, ref p13m);
				calcUnit.calcUnit.abrunden(p3, p11, p13, p12, R5, ref pDummy, ref p12_1, ref p12_2, ref p12m);
				AddMirrorXLine(p9, p13_1, pBasis.x);
				AddMirrorXLine(p12_2, p13_2, pBasis.x);
				AddMirrorXArcCenter2Points(p13m, p13_2, p13_1, pBasis.x);
				AddMirrorXArcCenter2Points(p12m, p12_1, p12_2, pBasis.x);

				// Mittellinien
				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
				AddLine(p20, p21);
				AddLine(p22, p23);

				AddMarkPoint(pResult, p1, "p1");
				AddMarkPoint(pResult, p2, "p2");
				AddMarkPoint(pResult, p3, "p3");
				AddMarkPoint(pResult, p4, "p4");
				AddMarkPoint(pResult, p5, "p5");
				AddMarkPoint(pResult, p6, "p6");
				AddMarkPoint(pResult, p7, "p7");
				AddMarkPoint(pResult, p8, "p8");
				AddMarkPoint(pResult, p9, "p9");
				AddMarkPoint(pResult, p10, "p10");
				AddMarkPoint(pResult, p11, "p11");
				AddMarkPoint(pResult, p12, "p12");
				AddMarkPoint(pResult, p13, "p13");

				AddMarkPoint(pResult, p20, "p20");
				AddMarkPoint(pResult, p21, "p21");
				AddMarkPoint(pResult, p22, "p22");
				AddMarkPoint(pResult, p23, "p23");

				AddMarkPoint(pResult, m1, "m1");
				AddMarkPoint(pResult, m2, "m2");
				AddMarkPoint(pResult, m3, "m3");
				AddMarkPoint(pResult, pDummy, "pDummy");
				AddMarkPoint(pResult, p7_1, "p7_1");
				AddMarkPoint(pResult, p7_2, "p7_2");
				AddMarkPoint(pResult, p7m, "p7m");
				AddMarkPoint(pResult, p12_1, "p12_1");
				AddMarkPoint(pResult, p12_2, "p12_2");
				AddMarkPoint(pResult, p12m, "p12m");
				AddMarkPoint(pResult, p13_1, "p13_1");
				AddMarkPoint(pResult, p13_2, "p13_2");
				AddMarkPoint(pResult, p13m, "p13m");
						 
                return;
			}

			// Punkte berechnen
			// p51
			p51.x = pBasis.x + (F / 2);
			p51.y = pBasis.y;
			// p52
			p52.x = p51.x;
			p52.y = pBasis.y - G - B;
			// p53
			p53.x = pBasis.x;
			p53.y = p52.y;
			// p54
			p54.x = p51.x;
			// p54 (F/2, C - B) and p55 (D/2, C - B) mark a horizontal step C above the bottom, and
			// p56 (D/2, -B) drops from it to the bottom edge.
			p54.y = pBasis.y - G - B + C;
			// p55
			p55.x = pBasis.x + (D / 2);
			p55.y = p54.y;
			// p56
			p56.x = p55.x;
			p56.y = p52.y;
			//p m1
			m1.x = p53.x;
			// m1 and p57 are only marked, not drawn.
			m1.y = p53.y + (F / 2);
			// p57
			p57.x = m1.x + (F / 2);
			p57.y = m1.y;

			// p60
			p60.x = pBasis.x;
			// The center lines again reach 20 past the outline, with the horizontal one at y = 0
			// spanning ±(F/2 + 20).
			p60.y = pBasis.y + 20;
			// p61
			p61.x = pBasis.x;
			p61.y = p53.y - 20;
			// p62
			p62.x = pBasis.x - (F / 2) - 20;
			p62.y = pBasis.y - G;
			// p63
			p63.x = pBasis.x + (F / 2) + 20;
			p63.y = p62.y;

			// 2. Zeichnen
			// Aussenkonturen
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			// R4 rounds the outer corners at p51 and p52. The resulting points split the outer
			// contour into line, arc, line and arc.
			calcUnit.calcUnit.abrunden(pBasis, p51, p52, p51, R4, ref pDummy, ref p51_1, ref p51_2, ref p51m);
			calcUnit.calcUnit.abrunden(p53, p52, p51, p52, R4, ref pDummy, ref p52_1, ref p52_2, ref p52m);
			AddMirrorXLine(pBasis, p51_1, pBasis.x);
			AddMirrorXArcCenter2Points(p51m, p51_2, p51_1, pBasis.x);
			AddMirrorXLine(p51_2, p52_2, pBasis.x);
			AddMirrorXArcCenter2Points(p52m, p52_1, p52_2, pBasis.x);
			// Innenkonturen
			calcUnit.calcUnit.abrunden(p51, p52, p55, p54, R3, ref pDummy, ref p54_1, ref p54_2, ref p54m);
			calcUnit.calcUnit.abrunden(p56, p55, p54, p55, R5, ref pDummy, ref p55_1, ref p55_2, ref p55m);
			calcUnit.calcUnit.abrunden(p55, p56, p53, p56, R5, ref pDummy, ref p56_1, ref p56_2, ref p56m);
			AddMirrorXLine(p54_2, p55_2, pBasis.x);
			AddMirrorXArcCenter2Points(p54m, p54_1, p54_2, pBasis.x);
			AddMirrorXLine(p55_1, p56_1, pBasis.x);
			AddMirrorXArcCenter2Points(p55m, p55_1, p55_2, pBasis.x);
			AddMirrorXLine(p56_2, p53, pBasis.x);
			AddMirrorXArcCenter2Points(p56m, p56_2, p56_1, pBasis.x);
			// Mittellinien
			SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
			AddLine(p60, p61);
			AddLine(p62, p63);
			AddMarkPoint(pResult, p51, "p51");
			AddMarkPoint(pResult, p52, "p52");
			AddMarkPoint(pResult, p53, "p53");
			AddMarkPoint(pResult, p54, "p54");
			AddMarkPoint(pResult, p55, "p55");
			AddMarkPoint(pResult, p56, "p56");
			AddMarkPoint(pResult, p57, "p57");
			AddMarkPoint(pResult, p60, "p60");
			AddMarkPoint(pResult, p61, "p61");
			AddMarkPoint(pResult, p62, "p62");
			AddMarkPoint(pResult, p63, "p63");
			AddMarkPoint(pResult, m1, "m1");
			AddMarkPoint(pResult, pDummy, "pDummy");
			AddMarkPoint(pResult, p51_1, "p51_1");
			AddMarkPoint(pResult, p51_2, "p51_2");
			AddMarkPoint(pResult, p51m, "p51m");
			AddMarkPoint(pResult, p52_1, "p52_1");
			AddMarkPoint(pResult, p52_2, "p52_2");
			AddMarkPoint(pResult, p52m, "p52m");
			AddMarkPoint(pResult, p54_1, "p54_1");
			AddMarkPoint(pResult, p54_2, "p54_2");
			AddMarkPoint(pResult, p54m, "p54m");
			AddMarkPoint(pResult, p55_1, "p55_1");
			AddMarkPoint(pResult, p55_2, "p55_2");
			AddMarkPoint(pResult, p55m, "p55m");
			AddMarkPoint(pResult, p56_1, "p56_1");
			AddMarkPoint(pResult, p56_2, "p56_2");
			AddMarkPoint(pResult, p56m, "p56m");
		}

	#region ---------------- Creator ----------------
		
		public class Creator : PartCreatorBase, IPartCreatorFromType
		{
			public override bool IsResponsibleFor(string PartNo)
			{
				// Any part number starting with "60" is accepted, with no length or further
				// character check.
				return PartNo.StartsWith("60");
			}

			/// <summary>
			/// Returns null instead of throwing when Parameter.TypeNo does not start with "60".
			/// </summary>
			public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{
				if (!IsResponsibleFor(Parameter.TypeNo))
					return null;

				return new TTyp60(PartFactory, Parameter);
			}
		}
	#endregion

    }
}

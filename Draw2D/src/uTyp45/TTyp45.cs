/*
 * Draws a type-45 part whose length comes from Parameter1 rather than the table. FilterExpression
 * selects rows with L at least that value, MapDimsToProperties copies the row and stores
 * Parameter1 as fL, and GenerateElements builds either a side view or a cross-section, mostly
 * mirrored about x=0. Setting L later redraws with the new length but keeps the row already
 * loaded. The nested Creator accepts any part number of six or more characters starting with "45".
 */
using System;
using System.Globalization;

using calcUnit;

using Draw2D;



using uPart;

using uPartInterfaces;

using uTypes;
using uIntTyp45;

using Interface2D;

namespace uTyp45
{
	/// <summary>
	/// Zweiseitige, gelenkige, längsbewegliche Dehnarmatur Typ 45
	/// </summary>
	public class TTyp45 : TPart, IDraw, IPart, IDebug, 
        ITyp45, IPart_Dyn_L_Dim
	{
		private double fDa;                       //Da Rohraussendurchmesser                        
		private double fA;                        //A Stutzenfreie Länge bei Durchgang               
		private double fB;                        //B Gesamtbreite erf. für Einbau                   
		private double fS;                        //S Wanddicke Stutzen                              
		private double fC;                        //C Mindestverstellbarkeit                         
		private double fD1;                       //D1 Kugeldurchmesser                              
		private double fD2;                       //D2 Kugeldurchmesser der Universalkugel           
		private double fF;                        //F Flanschkreisdurchmesser                        
		private double fR;                        //R Radius der Kontermuttern                       
		private double fX;                        //X Stutzenlage bei größter Längung                
		private double fY;                        //Y Stutzenlage bei geringster Längung             
		private double fL;                        //Von der Parameterdatei abhängige Länge           

		/// <summary>
		/// Standard-Konstruktor, ruft Basisklassenkonstruktor auf
		/// </summary>
		/// <param name="PartFactory">Instanz der Bauteilfabrik</param>
		/// <param name="Parameter">Parameter</param>
		private TTyp45(IPartFactory PartFactory, ICreateParameter Parameter) 
			: base(PartFactory, Parameter)
		{
		}

        protected override string FilterExpression
        {
            get
            {
                // The en-US culture keeps the decimal point a dot, and {{0}} stays a literal {0}
                // in the result. Example: Parameter1=1250.5 gives "( (Typ = '{0}') and (L >=
                // 1250.5) ) order by typ, L". Ordering by L lists the shortest qualifying rows
                // first.
                return string.Format(CultureInfo.GetCultureInfo("en-US"),
                    "( (Typ = '{{0}}') and (L >= {0}) ) order by typ, L", Parameter1);
            }
        }

		/// <summary>
		/// Variable Maße den Properties zuweisen,
		/// wird beim Parameterwechsel von <see cref="Parameter1"/> aufgerufen
		/// </summary>
		protected override void MapDimsToProperties()
		{
			fTypeNo = Dims["Typ"].AsString;
			fE = Dims['E'].AsFloat;
			fDa = Dims["Da"].AsFloat;
			fA = Dims['A'].AsFloat;
			fB = Dims['B'].AsFloat;
			fS = Dims['S'].AsFloat;
			fC = Dims['C'].AsFloat;
			fD1 = Dims["D1"].AsFloat;
			fD2 = Dims["D2"].AsFloat;
			fF = Dims['F'].AsFloat;
			fR = Dims['R'].AsFloat;
			fX = Dims['X'].AsFloat;
			fY = Dims['Y'].AsFloat;
			// fL takes the requested length, not the row's L, which may be longer.
			this.fL = Parameter1;
		}

		/// <summary>
		/// Elemente generieren
		/// </summary>
		protected override void GenerateElements()
		{
			base.GenerateElements();

			Point2D p0 = new Point2D();
			Point2D p1 = new Point2D();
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
			Point2D p17 = new Point2D();
			Point2D p18 = new Point2D();
			Point2D p19 = new Point2D();
			Point2D p20 = new Point2D();
			Point2D p21 = new Point2D();
			Point2D p22 = new Point2D();
			Point2D pMb = new Point2D();

			if (viewMode == Views.Side)
			{
				// Side view: p0 is B/2 below the top edge at y=0. The outline p3–p4–p5–p8 runs
				// from the axis out to L/2+C and down B, so mirrored it is L+2C wide. Example
				// L=1000, C=50, B=200: x from -550 to 550, y from 0 to -200.
				p0.x = 0.0;
				p0.y = -fB / 2.0;
				pMb.x = p0.x;
				pMb.y = p0.y - fE / 2.0;
				this.AddMarkPoint(pMb, p0, "pBasis");
				p3.x = p0.x;
				p3.y = p0.y + fB / 2.0;
				p4.x = p0.x + fL / 2.0 + fC;
				p4.y = p3.y;
				p5.x = p4.x;
				p5.y = p4.y - fB;
				p8.x = p3.x;
				p8.y = p5.y;
				// Two ball centres at height -E: p1 at A from the axis (circle given D2/2) and p2
				// at L/2 (circle given D1/2). Their crosshair arms reach a full D2 or D1 from each
				// centre.
				p1.x = p0.x + fA;
				p1.y = p3.y - fE;
				p2.x = p0.x + fL / 2.0;
				p2.y = p1.y;
				p9.x = p2.x;
				p9.y = p2.y - fD1;
				p10.x = p9.x;
				p10.y = p2.y + fD1;
				p11.x = p2.x - fD1;
				p11.y = p2.y;
				p12.x = p2.x + fD1;
				p12.y = p2.y;
				p6.x = p1.x;
				p6.y = p1.y - fD2;
				p7.x = p1.x;
				p7.y = p1.y + fD2;
				p15.x = p1.x - fD2;
				p15.y = p1.y;
				p16.x = p1.x + fD2;
				p16.y = p1.y;
				// p13–p14 is the vertical axis, extending 20 past the outline at both ends.
				p13.x = p8.x;
				p13.y = p8.y - 20.0;
				p14.x = p3.x;
				p14.y = p3.y + 20.0;

				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

				// die auszuspiegelnden Linien und Bögen zeichnen
				AddMirrorXLine(p3, p4, p0.x);
				AddMirrorXLine(p4, p5, p0.x);
				AddMirrorXLine(p5, p8, p0.x);
				AddMirrorXCircle(p1, fD2 / 2.0, p0.x);
				AddMirrorXCircle(p2, fD1 / 2.0, p0.x);

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

				AddMirrorXLine(p6, p7, p0.x);
				AddMirrorXLine(p15, p16, p0.x);
				AddMirrorXLine(p9, p10, p0.x);
				AddMirrorXLine(p11, p12, p0.x);
				AddLine(p13, p14);

				AddMarkPoint(pMb, p1, "pM1");
				AddMarkPoint(pMb, p2, "pM2");
				AddMarkPoint(pMb, p3, "p1");
				AddMarkPoint(pMb, p4, "p2");
				AddMarkPoint(pMb, p5, "p3");
				AddMarkPoint(pMb, p8, "p4");
				AddMarkPoint(pMb, p9, "p5");
				AddMarkPoint(pMb, p10, "p6");
				AddMarkPoint(pMb, p11, "p7");
				AddMarkPoint(pMb, p12, "p8");
				AddMarkPoint(pMb, p6, "p9");
				AddMarkPoint(pMb, p7, "p10");
				AddMarkPoint(pMb, p15, "p11");
				AddMarkPoint(pMb, p16, "p12");
				AddMarkPoint(pMb, p13, "p13");
				AddMarkPoint(pMb, p14, "p14");
			}
			else
			{
				// Section: p3–p4–p5–p8 is a rectangle B high between x=F/2 and Da/2+S, with y
				// running from -B to 0. p6–p7 is a line S beyond F/2.
				p0.x = 0.0;
				p0.y = -fB / 2.0;
				pMb.x = p0.x;
				pMb.y = p0.y - fE / 2.0;
				this.AddMarkPoint(pMb, p0, "pBasis");
				p3.x = p0.x + fF / 2.0;
				p3.y = p0.y - fB / 2.0;
				p4.x = p0.x + fDa / 2.0 + fS;
				p4.y = p3.y;
				p5.x = p4.x;
				p5.y = p4.y + fB;
				p8.x = p3.x;
				p8.y = p5.y;
				p6.x = p3.x + fS;
				p6.y = p3.y;
				p7.x = p6.x;
				p7.y = p8.y;
				p9.x = p7.x;
				// Band D1 high, centred at y=-E, reaching from p6.x to Y/2. p13–p14 and p15–p16
				// carry its edges across the axis between ±F/2.
				p9.y = p8.y - fE - fD1 / 2.0;
				p10.x = p0.x + fY / 2.0;
				p10.y = p9.y;
				p11.x = p10.x;
				p11.y = p10.y + fD1;
				p12.x = p9.x;
				p12.y = p11.y;
				p13.x = p0.x + fF / 2.0;
				p13.y = p12.y;
				p14.x = p0.x - fF / 2.0;
				p14.y = p13.y;
				p15.x = p14.x;
				p15.y = p9.y;
				p16.x = p13.x;
				p16.y = p15.y;
				// p17 and p18 are where the band's edges meet the outer line x=Da/2+S.
				p17.x = p4.x;
				p17.y = p10.y;
				p18.x = p5.x;
				p18.y = p11.y;
				p19.x = p10.x + 20.0;
				p19.y = p5.y - fE;
				// p19 lies 20 past the band end at y=-E. calcUnit fills p20 from p19 relative to
				// p0, and the pair forms the horizontal centre line.
				calcUnit.calcUnit.GetSpiegelYPunkt(p0, p19, ref p20);
				p21.x = p0.x;
				p21.y = p5.y + 20.0;
				p22.x = p21.x;
				p22.y = p5.y - fB - 20.0;

				SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

				// die auszuspiegelnden Linien und Bögen zeichnen
				AddMirrorXLine(p3, p4, p0.x);

				// When the band reaches past the outer line (Y/2 > Da/2+S), that line is split and
				// the stretch between p17 and p18 is left out where the band crosses it. Otherwise
				// the line is drawn whole.
				if (p10.x > p4.x)
				{
					AddMirrorXLine(p4, p17, p0.x);
					AddMirrorXLine(p18, p5, p0.x);
				}
				else
				{
					AddMirrorXLine(p4, p5, p0.x);
				}

				AddMirrorXLine(p5, p8, p0.x);
				AddMirrorXLine(p8, p3, p0.x);

				AddMirrorXLine(p6, p7, p0.x);
				AddMirrorXLine(p9, p10, p0.x);
				AddMirrorXLine(p10, p11, p0.x);
				AddMirrorXLine(p11, p12, p0.x);
				// Drawn once, not mirrored, because these lines already span both sides of the
				// axis.
				AddLine(p13, p14);
				AddLine(p15, p16);

				SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
				AddLine(p20, p19);
				// Vertical axis, 20 past the section at top and bottom.
				AddLine(p21, p22);

				AddMarkPoint(pMb, p3, "p1");
				AddMarkPoint(pMb, p4, "p2");
				AddMarkPoint(pMb, p5, "p3");
				AddMarkPoint(pMb, p8, "p4");
				AddMarkPoint(pMb, p6, "p5");
				AddMarkPoint(pMb, p7, "p6");
				AddMarkPoint(pMb, p9, "p7");
				AddMarkPoint(pMb, p10, "p8");
				AddMarkPoint(pMb, p11, "p9");
				AddMarkPoint(pMb, p12, "p10");
				AddMarkPoint(pMb, p13, "p11");
				AddMarkPoint(pMb, p14, "p12");
				AddMarkPoint(pMb, p15, "p13");
				AddMarkPoint(pMb, p16, "p14");
				AddMarkPoint(pMb, p17, "p15");
				AddMarkPoint(pMb, p18, "p16");
				AddMarkPoint(pMb, p20, "p50");
				AddMarkPoint(pMb, p19, "p51");
				AddMarkPoint(pMb, p21, "p52");
				AddMarkPoint(pMb, p22, "p53");
			}
		}

		/// <summary>
		/// Da Rohraussendurchmesser
		/// </summary>
		public double Da
		{
			get { return fDa; }
		}

		/// <summary>
		/// A Stutzenfreie Länge bei Durchgang
		/// </summary>
		public double A
		{
			get { return fA; }
		}

		/// <summary>
		/// B Gesamtbreite erf. für Einbau
		/// </summary>
		public double B
		{
			get { return fB; }
		}

		/// <summary>
		/// S Wandstärke Stutzen
		/// </summary>
		public double S
		{
			get { return fS; }
		}

		/// <summary>
		/// C Mindestverstellbarkeit
		/// </summary>
		public double C
		{
			get { return fC; }
		}

		/// <summary>
		/// D1 Kugeldurchmesser
		/// </summary>
		public double D1
		{
			get { return fD1; }
		}

		/// <summary>
		/// D2 Kugeldurchm. der Universalkugel
		/// </summary>
		public double D2
		{
			get { return fD2; }
		}

		/// <summary>
		/// F Flanschkreisdurchmesser
		/// </summary>
		public double F
		{
			get { return fF; }
		}

		/// <summary>
		/// R Radius der Kontermutter
		/// </summary>
		public double R
		{
			get { return fR; }
		}

		/// <summary>
		/// X Stutzenlage bei größter Längung
		/// </summary>
		public double X
		{
			get { return fX; }
		}

		/// <summary>
		/// Y Stutzenlage bei geringster Längung
		/// </summary>
		public double Y
		{
			get { return fY; }
		}

		/// <summary>
		/// Wert der Parameterdatei
		/// </summary>
		public double L
		{
			get { return fL; }
			// Redraws at once with the new length. The table row and the other dimensions are not
			// reloaded.
			set 
			{ 
				fL = value;
				this.GenerateElements();			
			}
		}

		/// <summary>
		/// Erzeugt Bauteile vom Typ 45
		/// </summary>
		public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator
		{
			/// <summary>
			/// Only the "45" prefix and a minimum length of six are checked: "450012" passes,
			/// "45001" does not.
			/// </summary>
			public override bool IsResponsibleFor(string PartNo)
			{
				if (PartNo.Length < 6)
				{
					return false;
				}
				return PartNo.StartsWith("45");
			}

			public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{
				// Returns null for part numbers it does not accept.
				if (!IsResponsibleFor(Parameter.TypeNo))
				{
					return null;
				}
				return new TTyp45(PartFactory, Parameter);
			}
		}
    }
}

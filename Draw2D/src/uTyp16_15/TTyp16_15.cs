/*
 * Builds the 2D drawing of a part from a "Typ1615" table row. MapDimsToProperties loads the
 * dimensions and sets the working height fE to the table E plus the block offset Parameter1.
 * GenerateElements first adds a Typ11 child and a Typ16_25 child, then reads their dimensions to
 * reposition them and to draw two horizontal pieces of thickness T, K apart overall, joined by
 * vertical lines. The front view uses A1, F, C and U_S, the other view uses B1, D and U_T and also
 * calls Clip; in both, one half is computed and mirrored across x = 0, with a vertical centre
 * line. Setting BlockPos or E_Dyn keeps fE = fE_Block0 + fBlockPos and regenerates.
 */
using System;
using uTypes;
using Draw2D;
using uPart;
using uPartInterfaces;
using uIntTyp16_15;
using uTyp16_25;
using uIntTyp16_25;
using uTyp11;
using uIntTyp11;

namespace uTyp16_15
{
    public class TTyp16_15 : TPart, ITyp16_15, IPart_Dyn_E_Dim_BlockPos // E is not "Dynamic"! (no setter)
	{
	/// <summary>
	/// Dimensions loaded from the table row; the read-only properties below return them, and
	/// GenerateElements uses A1, B1, C, D, F, K, T, U_S and U_T.
	/// </summary>
	private double fA1  = 0;
	private double fB1  = 0;
	private double fC  = 0;
	private double fD  = 0;
	private double fF  = 0;
	private double fK  = 0;
	private double fT  = 0;
	private double fU_S  = 0;
	private double fU_T  = 0;
	private double fGewicht  = 0;
	
	/// <summary>
	/// After either internal setter runs, fE equals fE_Block0 + fBlockPos.
	/// </summary>
	private double fBlockPos = 0;
	private double fE_Block0  = 0;

	//----------------------------------------------------------------------------
	private TTyp16_15(IPartFactory PartFactory, ICreateParameter Parameter)
		: base(PartFactory,Parameter) 
	{
	}
	//----------------------------------------------------------------------------
	protected override string TableName 
	{
		get 
		{
			return "Typ1615";
		}
	}
	//----------------------------------------------------------------------------
	protected override void MapDimsToProperties() 
	{
		fTypeNo = Dims["Typ"].AsString;
		
		// Read before InternalSetBlockPos, which adds Parameter1 to it to form fE.
		fE_Block0 = Dims['E'].AsFloat;
		InternalSetBlockPos(Parameter1);
		
		fA1 = Dims["A1"].AsFloat;
		fB1 = Dims["B1"].AsFloat;
		fC  = Dims['C'].AsFloat;
		fD  = Dims['D'].AsFloat;
		fF  = Dims['F'].AsFloat;
		fK  = Dims['K'].AsFloat;
		fT  = Dims['T'].AsFloat;
		fU_S  = Dims["U_S"].AsFloat;
		fU_T  = Dims["U_T"].AsFloat;
		fGewicht  = Dims["Gewicht"].AsFloat;
		
		
  }
	//----------------------------------------------------------------------------
	// Konstruieren der Bauteile als Punktelisten
	//----------------------------------------------------------------------------
	protected override void GenerateElements() 
	{
		base.GenerateElements();

		Point2D LPosBasis = new Point2D();
		Point2D LP1       = new Point2D();
		Point2D LP2       = new Point2D();
		Point2D LP3       = new Point2D();
		Point2D LP4       = new Point2D();
		Point2D LP5       = new Point2D();
		Point2D LP6       = new Point2D();
		Point2D LP7       = new Point2D();
		Point2D LP8       = new Point2D();
		Point2D LP9       = new Point2D();
		Point2D LP10      = new Point2D();
		Point2D LP11      = new Point2D();
		Point2D LP12      = new Point2D();
		Point2D LP13      = new Point2D();
		Point2D LP14      = new Point2D();
		Point2D LP15      = new Point2D();
		Point2D LP16      = new Point2D();
		Point2D LP17      = new Point2D();
		
		Point2D LPos1Hilf = new Point2D();
		
		Point2D LPosTyp11Uebertrager  = new Point2D();
		Point2D LPosTyp11Welle  = new Point2D();
		
		Point2D LP90      = new Point2D();
		Point2D LP91      = new Point2D();
		
		//------------------------
		// Typ11
		//------------------------
		string LTyp11_TypeNo = "11" + fTypeNo.Substring(2, 2) + "1" + fTypeNo.Substring(5, 1);

		// LTyp11_TypeNo, built just above, is "11", characters 3-4, "1" and character 6 of
		// fTypeNo, e.g. "161215" gives "111215"; fTypeNo needs six characters or Substring throws.
		// The child starts at (0,0) and is moved once the Typ16_25 child exists.
		LPosTyp11Welle.x = 0;
		LPosTyp11Welle.y = 0;
		ITyp11 LTyp11Welle = (ITyp11)fPartFactory.CreatePart(new CreateParameter() {TypeNo = LTyp11_TypeNo, View = viewMode, Position = LPosTyp11Welle, Parameter1 = fBlockPos, Parent = fTypeNo});
		fElements.Add((IDraw)LTyp11Welle);

		//------------------------
		// Typ1625
		//------------------------
		string LTyp1625_TypeNo = fTypeNo.Substring(0, 4) + "2"+ fTypeNo.Substring(5, 1);

		// LTyp1625_TypeNo keeps the first four characters, sets the fifth to "2" and keeps the
		// sixth, e.g. "161215" gives "161225"; with a fifth character of 2 this file's Creator
		// rejects it, so it is not built as another TTyp16_15.
		LPosTyp11Uebertrager.x = 0;
		LPosTyp11Uebertrager.y = 0;
		// The value returned by fElements.Add is cast to the Typ16_25 interface so that G and J
		// can be read from it below.
		ITyp16_25 LTyp1625 = (ITyp16_25)fElements.Add((IDraw)fPartFactory.CreatePart(new CreateParameter() {TypeNo = LTyp1625_TypeNo, View = viewMode, Position = LPosTyp11Uebertrager, Parameter1 = fBlockPos, Parent = fTypeNo}));
		
		// Both children are created before they can be placed, because their positions depend on
		// the Typ16_25 child's G and J: the Typ11 child moves to (0, -G) and the Typ16_25 child to
		// (0, J).
		LPosTyp11Welle.x = 0;
		LPosTyp11Welle.y = -LTyp1625.G;
		LTyp11Welle.Position = LPosTyp11Welle; //'m Unterkante des Übertragers
		
		LPosTyp11Uebertrager.x = 0;
		LPosTyp11Uebertrager.y = LTyp1625.J;
		LTyp1625.Position = LPosTyp11Uebertrager; //'m Unterkante des Übertragers
		

    if (viewMode == Interface2D.Views.Front) 
	{
		// Front view: the outline starts at y = -G - H, where H is the Typ11 child's, and reaches
		// down K in total.
		LPosBasis.x = 0;
		LPosBasis.y = -LTyp1625.G;
		
		// An F-wide block ends at x = A1/2, and LP5 and LP6 bound a C-wide gap centred in it: A1
		// 200, F 40 and C 20 give LP1.x 60, LP2.x 100, LP5.x 90 and LP6.x 70.
		LP1.x =  LPosBasis.x + fA1/2 - fF;
		LP1.y =  LPosBasis.y - LTyp11Welle.H;
		
		LP2.x =  LPosBasis.x + fA1/2;													 
		LP2.y =  LP1.y;			
				
		LP3.x =  LP2.x;
		LP3.y =  LP1.y - fT;
				
		LP4.x =  LP1.x;
		LP4.y =  LP3.y;		
				
		LP5.x =  LP3.x - (fF - fC)/2;
		LP5.y =  LP3.y;
				
		LP6.x =  LP5.x - fC;
		LP6.y =  LP3.y;
				
		LP7.x =  LP5.x;
		// LP7 lies T above the lower edge LP1.y - K, so the upper and lower pieces each have
		// thickness T and the lines LP5-LP7 and LP6-LP12 join them.
		LP7.y =  LP1.y - fK + fT;
		
		LP8.x =  LP2.x;	
		LP8.y =  LP7.y;
				
		LP9.x =  LP2.x;
		LP9.y =  LP1.y - fK;
				
		LP10.x =  LP1.x;
		LP10.y =  LP9.y;
		
		LP11.x =  LP1.x;
		LP11.y =  LP7.y;
				
		LP12.x =  LP6.x;
		LP12.y =  LP7.y;
				
		// LP13 lies U_S left of LP5 and gives one more vertical line over the same height.
		LP13.x =  LP5.x - fU_S;
		LP13.y =  LP3.y;
				
		LP14.x =  LP13.x;
		LP14.y =  LP7.y;
				
				
		LP17.x =  LPosBasis.x;
		LP17.y =  LPosBasis.y - LTyp11Welle.H - fK;
		
		// The centre line runs from 20 above y = 0 to 20 below the lowest edge LP9.y.
		LP90.x = 0;
		LP90.y = 20;
		
		LP91.x = LP90.x;
		LP91.y = LP9.y - 20;
		
		SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
		// Each line is mirrored about x = LPosBasis.x, which is 0, so only the right half is
		// computed.
		AddMirrorXLine(LP1,  LP2,  LPosBasis.x);
		AddMirrorXLine(LP2,  LP3,  LPosBasis.x);
		AddMirrorXLine(LP3,  LP4,  LPosBasis.x);
		AddMirrorXLine(LP4,  LP1,  LPosBasis.x);
		AddMirrorXLine(LP5,  LP7,  LPosBasis.x);
		AddMirrorXLine(LP6,  LP12,  LPosBasis.x);
		AddMirrorXLine(LP11,  LP8,  LPosBasis.x);
		AddMirrorXLine(LP8,  LP9,  LPosBasis.x);
		AddMirrorXLine(LP9,  LP10,  LPosBasis.x);
		AddMirrorXLine(LP10,  LP11,  LPosBasis.x);
		AddMirrorXLine(LP13,  LP14,  LPosBasis.x);
		
		SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
		AddLine(LP90,LP91);
		
		// The shared reference point for the marks lies midway across the F-wide block and midway
		// down the height K.
		LPos1Hilf.x = (LP1.x + LP2.x)/2;
		LPos1Hilf.y = (LP1.y + LP10.y)/2;
		
		AddMarkPoint(LPos1Hilf,LPosBasis, "pBasis");
		AddMarkPoint(LPos1Hilf,LP1, "p1");
		AddMarkPoint(LPos1Hilf,LP2, "p2");
		AddMarkPoint(LPos1Hilf,LP3, "p3");
		AddMarkPoint(LPos1Hilf,LP4, "p4");
		AddMarkPoint(LPos1Hilf,LP5, "p5");
		AddMarkPoint(LPos1Hilf,LP6, "p6");
		AddMarkPoint(LPos1Hilf,LP7, "p7");
		AddMarkPoint(LPos1Hilf,LP8, "p8");
		AddMarkPoint(LPos1Hilf,LP9, "p9");
		AddMarkPoint(LPos1Hilf,LP10, "p10");
		AddMarkPoint(LPos1Hilf,LP11, "p11");
		AddMarkPoint(LPos1Hilf,LP12, "p12");
		AddMarkPoint(LPos1Hilf,LP13, "p13");
		AddMarkPoint(LPos1Hilf,LP14, "p14");
	} 
	else
	{
		// Other view: the horizontal pieces span x = 0 to B1/2, the vertical line stands at x =
		// D/2, and U_T sets a further line inside it.
		LPosBasis.x = 0;
		LPosBasis.y = -LTyp1625.G;
		
		LP1.x =  LPosBasis.x;
		LP1.y =  LPosBasis.y - LTyp11Welle.H;
		
		LP2.x =  LPosBasis.x + fB1/2;													 
		LP2.y =  LP1.y;			
				
		LP3.x =  LP2.x;
		LP3.y =  LP1.y - fT;
				
		LP4.x =  LPosBasis.x;
		LP4.y =  LP3.y;		
				
		LP5.x =  LPosBasis.x + fD/2;
		LP5.y =  LP3.y;
				
		LP6.x =  LP5.x;
		LP6.y =  LP1.y - fK + fT;
		
		LP7.x =  LPosBasis.x;	
		LP7.y =  LP6.y;
				
		LP8.x =  LP2.x;
		LP8.y =  LP6.y;
				
		LP9.x =  LP8.x;
		LP9.y =  LP1.y - fK;
				
		LP10.x =  LPosBasis.x;
		LP10.y =  LP9.y;
		
		// LP11 lies U_T inside LP5, e.g. D 80 and U_T 6 give x = 34.
		LP11.x =  LPosBasis.x + fD/2 - (fU_T);
		LP11.y =  LP3.y;
				
		LP12.x =  LP11.x;
		LP12.y =  LP6.y;
				
		// LP15 and LP16 are LP2 and LP5 with x negated, (-B1/2, LP1.y) and (-D/2, LP3.y), so each
		// Clip call gets a box spanning both halves: the upper piece from LP15 to LP3 and the
		// space between the pieces from LP16 to LP6.
		LP15 = (Point2D)LP2.Clone();
		LP15.x = -LP15.x;
		
		LP16 = (Point2D)LP5.Clone();
		LP16.x = -LP16.x;
		
		LP17.x =  LPosBasis.x;
		LP17.y =  LPosBasis.y - LTyp11Welle.H - fK;
		
		
		// The Clip calls run before this view adds its own lines, so those lines are not yet in
		// fElements when they run.
		fElements.Clip(LP15, LP3, LineTypes.FOR_PARTLINES);
		fElements.Clip(LP16, LP6, LineTypes.FOR_PARTLINES);
		
		LP90.x = 0;
		LP90.y = 20;
		
		// In this view the centre line ends 20 below LP10.y, the lower edge.
		LP91.x = LP90.x;
		LP91.y = LP10.y - 20;
		
		SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
		
		AddMirrorXLine(LP1,  LP2,  LPosBasis.x);
		AddMirrorXLine(LP2,  LP3,  LPosBasis.x);
		AddMirrorXLine(LP3,  LP4,  LPosBasis.x);
		
		AddMirrorXLine(LP5,  LP6,  LPosBasis.x);
		AddMirrorXLine(LP7,  LP8,  LPosBasis.x);
		AddMirrorXLine(LP8,  LP9,  LPosBasis.x);
		AddMirrorXLine(LP9,  LP10,  LPosBasis.x);
		AddMirrorXLine(LP11,  LP12,  LPosBasis.x);
		
		SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
		AddLine(LP90,LP91);
		
		// Reference point for the marks: on the axis x = 0, midway down the height K.
		LPos1Hilf.x = LP1.x;
		LPos1Hilf.y = (LP1.y + LP10.y)/2;
		
		AddMarkPoint(LPos1Hilf,LPosBasis, "pBasis");
		AddMarkPoint(LPos1Hilf,LP1, "p1");
		AddMarkPoint(LPos1Hilf,LP2, "p2");
		AddMarkPoint(LPos1Hilf,LP3, "p3");
		AddMarkPoint(LPos1Hilf,LP4, "p4");
		AddMarkPoint(LPos1Hilf,LP5, "p5");
		AddMarkPoint(LPos1Hilf,LP6, "p6");
		AddMarkPoint(LPos1Hilf,LP7, "p7");
		AddMarkPoint(LPos1Hilf,LP8, "p8");
		AddMarkPoint(LPos1Hilf,LP9, "p9");
		AddMarkPoint(LPos1Hilf,LP10, "p10");
		AddMarkPoint(LPos1Hilf,LP11, "p11");
		AddMarkPoint(LPos1Hilf,LP12, "p12");
		AddMarkPoint(LPos1Hilf,LP15, "p15");
		AddMarkPoint(LPos1Hilf,LP16, "p16");
		AddMarkPoint(LPos1Hilf,LP90, "p90");
		AddMarkPoint(LPos1Hilf,LP91, "p91");
	}
}


	//----------------------------------------------------------------------------
	public double A1
	{
		get {return fA1;}
	}
	//----------------------------------------------------------------------------
	public double B1
	{
		get {return fB1;}
	}
	//----------------------------------------------------------------------------
	public double C
	{
		get {return fC;}
	}
	//----------------------------------------------------------------------------
	public double D
	{
		get {return fD;}
	}
	//----------------------------------------------------------------------------
	public double F
	{
		get {return fF;}
	}
	//----------------------------------------------------------------------------
	public double K
	{
		get {return fK;}
	}
	//----------------------------------------------------------------------------
	public double T
	{
		get {return fT;}
	}
	//----------------------------------------------------------------------------
	public double U_S
	{
		get {return fU_S;}
	}
	//----------------------------------------------------------------------------
	public double U_T
	{
		get {return fU_T;}
	}
	//----------------------------------------------------------------------------
	public double Gewicht
	{
		get {return fGewicht;}
	}
	//----------------------------------------------------------------------------


        // Dynamische E-Maße
        public double BlockPos
        {
            // Recomputes fE from the new offset and regenerates, so newly created children receive
            // the new fBlockPos as Parameter1.
            get { return fBlockPos; }
            set {
                InternalSetBlockPos(value);
                GenerateElements();
            }
        }

        public double E_Dyn
        {
            // Stores the new height and back-computes fBlockPos = E - fE_Block0, e.g. 230 with a
            // table E of 200 gives 30, then regenerates.
            get { return E; }
            set {
              InternalSetE(value);
              GenerateElements();
            }
        }

        //------------------------------------------------------------------------------
        protected void InternalSetBlockPos(double v)
        {
            fBlockPos = v;
            fE = fE_Block0 + v;
        }

        //------------------------------------------------------------------------------
        protected void InternalSetE(double v)
        {
            fE = v;
            fBlockPos = fE - fE_Block0;
        }


		public class Creator : PartCreatorBase, IPartCreatorFromType
		{
		//------------------------------------------------------------------------------
		public override bool IsResponsibleFor(string PartNo)
		{	
		  // A PartNo shorter than five characters is not matched; null throws.
		  string LTyp = PartNo.Length >= 5 ? PartNo.Substring(4, 1) : "";

		  // Requires the prefix "16" and a fifth character of 1 or 5: "161215" is accepted,
		  // "161225" is not.
		  return ((PartNo.StartsWith("16")) && (LTyp == "1" || LTyp =="5" )   ) ;
		}

		//------------------------------------------------------------------------------
		public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
		{
		  // Returns null rather than a part for a type number this Creator does not accept.
		  if (!IsResponsibleFor(Parameter.TypeNo)) return null;
		  return new TTyp16_15 (PartFactory, Parameter);
		}  
	} // class Creator

	} // class
}

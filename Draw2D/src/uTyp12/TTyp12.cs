/*
 * Builds the 2D drawing of a part from a "Typ12" table row. MapDimsToProperties copies the row
 * into fields and sets the working height fE to the table value E plus the block offset
 * Parameter1. GenerateElements turns those fields into rectangles, lines, a circle and mark points
 * mirrored about y = -fE/2, and adds child Typ11 parts through the part factory. The front view
 * places one child at the centre; any other view places as many children as the second character
 * of the type number, N apart. Setting BlockPos or E_Dyn keeps fE = fE_Block0 + fBlockPos and
 * regenerates the drawing.
 */
using System;
using uTypes;
using Draw2D;
using uPart;
using uPartInterfaces;
using uIntTyp12;
using uIntTyp11;

namespace uTyp12
{
	public class TTyp12 : TPart, ITyp12, IPart_Dyn_E_Dim_BlockPos // E is not "Dynamic"! (no setter)
	{
	/// <summary>
	/// Dimensions copied from the table row by MapDimsToProperties; the read-only properties below
	/// return them and GenerateElements reads them to place points.
	/// </summary>
	private double fS1  = 0;
	private double fS2  = 0;
	private double fB  = 0;
	private double fW1  = 0;
	private double fW2  = 0;
	private double fQ  = 0;
	private double fR1  = 0;
	private double fR2  = 0;
	private double fR3  = 0;
	private double fL  = 0;
	private double fD  = 0;
	private double fDx  = 0;
	private double fN  = 0;
	private double fP  = 0;
	private double fGewM  = 0;
	private double fH  = 0;
	private double fAlpha  = 0;
	
	/// <summary>
	/// fBlockPos is an offset added to the table height fE_Block0, and the two internal setters
	/// keep fE equal to their sum, e.g. fE_Block0 200 and fBlockPos 50 give fE 250.
	/// </summary>
	private double fBlockPos = 0;
	private double fE_Block0  = 0;

	//----------------------------------------------------------------------------
	private TTyp12(IPartFactory PartFactory, ICreateParameter Parameter)
		: base(PartFactory,Parameter) 
	{
	}
	//----------------------------------------------------------------------------
	protected override string TableName 
	{
		get 
		{
			// Names the dimension table whose row MapDimsToProperties reads.
			return "Typ12";
		}
	}
	//----------------------------------------------------------------------------
	protected override void MapDimsToProperties() 
	{
		fTypeNo = Dims["Typ"].AsString;
		fgeo_typ = Dims["type"].AsString;
		
		// Must be read before InternalSetBlockPos, which adds Parameter1 to it to form fE;
		// swapping the two lines would build fE from the previous or zero base.
		fE_Block0 = Dims['E'].AsFloat;
		InternalSetBlockPos(Parameter1);
	
		fS1 = Dims["S1"].AsFloat;
		fS2 = Dims["S2"].AsFloat;
		fB  = Dims['B'].AsFloat;
		fW1 = Dims["W1"].AsFloat;
		fW2 = Dims["W2"].AsFloat;
		fQ  = Dims['Q'].AsFloat;
		fR1 = Dims["R1"].AsFloat;
		fR2 = Dims["R2"].AsFloat;
		fR3 = Dims["R3"].AsFloat;
		fL  = Dims['L'].AsFloat;
		fD  = Dims['D'].AsFloat;
		fDx = Dims["Dx"].AsFloat;
		fN  = Dims['N'].AsFloat;
		fP  = Dims['P'].AsFloat;
		fGewM = Dims["GewM"].AsFloat;
		fH  = Dims['H'].AsFloat;
		fAlpha = Dims["Alpha"].AsFloat;
	}
	//----------------------------------------------------------------------------
	// Konstruieren der Bauteile als Punktelisten
	//----------------------------------------------------------------------------
	protected override void GenerateElements() 
	{
		base.GenerateElements();

		Point2D LPosBasis   = new Point2D();
		Point2D LP1         = new Point2D();
		Point2D LP2         = new Point2D();
		Point2D LP3         = new Point2D();
		Point2D LP4         = new Point2D();
		Point2D LP5         = new Point2D();
		Point2D LP6         = new Point2D();
		Point2D LP7         = new Point2D();
		Point2D LP8         = new Point2D();
		Point2D LP9         = new Point2D();
		Point2D LP10         = new Point2D();
		Point2D LP11         = new Point2D();
		Point2D LP12         = new Point2D();
		Point2D LPos1Hilf   = new Point2D();
		Point2D LPosTyp11Hilf  = new Point2D();
		double yBasis;
		
		//------------------------
		// Typ11
		//------------------------

		string LTyp11_TypeNo = "11" + fTypeNo.Substring(2, 2) + "1" + fTypeNo.Substring(5, 1);

		// LTyp11_TypeNo, built just above, is "11", characters 3-4, "1" and character 6 of
		// fTypeNo, e.g. "123456" gives "113416"; fTypeNo needs at least six characters or
		// Substring throws.
		ITyp11 LTyp11;
		// Front view: a flange rectangle of width B and height S2 at y = -W1-S2 and a web
		// rectangle of width S1 from y = -W1 to -W1-S2+W2, both mirrored about yBasis, plus one
		// Typ11 child at the centre; the branch returns, so the code after it serves only the
		// other views.
		if (viewMode == Interface2D.Views.Front)
		{
			LPosBasis.x = 0;
			LPosBasis.y = 0;
			
			LP1.x       = LPosBasis.x - fB/2;
			LP1.y       = LPosBasis.y - fW1 - fS2;
			LP2.x       = LP1.x + fB;
			LP2.y       = LP1.y;
			LP3.x       = LP2.x;
			LP3.y       = LP2.y + fS2;
			LP4.x       = LP1.x;
			LP4.y       = LP3.y;
			
			LP5.x       = LPosBasis.x - fS1/2;
			LP5.y       = LP3.y;
			LP6.x       = LP5.x + fS1;
			LP6.y       = LP5.y;
			LP7.x       = LP6.x;
			LP7.y       = LP1.y + fW2;
			LP8.x       = LP5.x;
			LP8.y       = LP7.y;
			
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			
			// Works out to -fE/2: with W1 10, S2 5 and E 100, LP1.y is -15 and yBasis = -15 -
			// (100-30)/2 = -50, so each mirror call copies its shape to the opposite end of height
			// E.
			yBasis = LP1.y - (fE-2*(fW1 + fS2))/2;
			
			// Each rectangle is given by two opposite corners, LP1/LP3 and LP5/LP7.
			AddMirrorYRectangle(LP1, LP3, yBasis);
			AddMirrorYRectangle(LP5, LP7, yBasis);
			
			LPosTyp11Hilf.x       = 0;
			LPosTyp11Hilf.y       = -fW1 - fS2;
			
			// The child sits on the flange face (0, -W1-S2) and gets fBlockPos as Parameter1, so a
			// changed block offset reaches it too.
			LTyp11 =  (ITyp11)fPartFactory.CreatePart(new CreateParameter() {TypeNo = LTyp11_TypeNo, View = viewMode, Position = LPosTyp11Hilf, Parameter1 = fBlockPos});
			fElements.Add((IDraw)LTyp11);
			
			// LP1 and LP2 are reused for the line beside the child: LP1.y = -E+W1+S2 is the mirror
			// of -W1-S2 about yBasis, LP2.y lies X+E+X of the child below its position, and the
			// mirror axis is the child's x with LP1.x GewM/2 left of it.
			LP1.x =  LPosTyp11Hilf.x - fGewM/2;
			LP1.y =  LPosBasis.y - fE + fW1 + fS2;
					
			LP2.x = LP1.x;
			LP2.y = LPosTyp11Hilf.y - LTyp11.X - LTyp11.E - LTyp11.X;
				
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			AddMirrorXLine(LP1, LP2, LPosTyp11Hilf.x);
			
			
			// Every mark point is given the same reference point (0, -fE/2), which equals yBasis.
			LPos1Hilf.x = LPosBasis.x;
			LPos1Hilf.y = LPosBasis.y - fE/2;
			
			AddMarkPoint(LPos1Hilf,LPosBasis,  "pBasis");
			AddMarkPoint(LPos1Hilf,LP1,  "p1");
			AddMarkPoint(LPos1Hilf,LP2,  "p2");
			AddMarkPoint(LPos1Hilf,LP3,  "p3");
			AddMarkPoint(LPos1Hilf,LP4,  "p4");
			AddMarkPoint(LPos1Hilf,LP5,  "p5");
			AddMarkPoint(LPos1Hilf,LP6,  "p6");
			AddMarkPoint(LPos1Hilf,LP7,  "p7");
			AddMarkPoint(LPos1Hilf,LP8,  "p8");
			
			LP10.x = LPosBasis.x;
			LP10.y = yBasis;
			AddMarkPoint(LPos1Hilf,LP10,  "MirrorYPos");
			
			return;
		} 
		LPosBasis.x = 0;
		LPosBasis.y = 0;
		
		// Other views: a rectangle of width Dx and height S2 on the flange face, a profile rising
		// from LP5 at x = D/2 to LP7 and sloping to the centre LP8 at y = -W1-S2+W2, its
		// reflection across x = 0, and a circle of diameter L, all mirrored about yBasis.
		LP1.x       = LPosBasis.x + fDx/2;
		LP1.y       = LPosBasis.y - fW1 - fS2;
		LP2.x       = LP1.x;
		LP2.y       = LP1.y + fS2;
		LP3.y       = LP2.y;
		LP3.x       = LP2.x - fDx;
		LP4.x       = LP3.x;
		LP4.y       = LP1.y;
		
		LP5.x =  LPosBasis.x + fD/2;
		LP5.y =  LP2.y;
		
		LP8.x       = LPosBasis.x;
		LP8.y       = LP1.y + fW2;
		
		LP7.x       = LP5.x;
		// The slope drops D/2 times Tan360(fAlpha) over the half-width D/2, e.g. D 40 and a
		// tangent of 0.5 put LP7 10 below LP8.
		LP7.y = LP8.y - fD/2*calcUnit.calcUnit.Tan360(fAlpha);
		LP6 = LP7;
		LP9 = LP8;
		
		// LP10, LP11 and LP12 are LP7, LP6 and LP5 reflected across x = LPosBasis.x; since LP6 and
		// LP9 take LP7 and LP8, the four AddMirrorYLine calls trace LP5, LP7, LP8, LP10, LP12 as
		// one outline.
		LP10.x       = LPosBasis.x - (LP7.x - LPosBasis.x);
		LP10.y       = LP7.y;
		
		LP11.x       = LPosBasis.x - (LP6.x - LPosBasis.x);
		LP11.y       = LP6.y;
		

		LP12.x =  LPosBasis.x - (LP5.x - LPosBasis.x);
		LP12.y =  LP5.y;
		
		SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
		yBasis = LP1.y - (fE-2*(fW1 + fS2))/2;
		
		AddMirrorYRectangle(LP1, LP3, yBasis);
		AddMirrorYLine(LP5, LP6, yBasis);
		AddMirrorYLine(LP7, LP8, yBasis);
		AddMirrorYLine(LP9, LP10, yBasis);
		AddMirrorYLine(LP11, LP12, yBasis);
		AddMirrorYCircle(LPosBasis, fL/2, yBasis);
		
		LPosTyp11Hilf.y       = -fW1 - fS2;
		
		int LN;
		// The child count is the second character of fTypeNo; for the Creator's prefixes 12, 13 or
		// 14 that is 2, 3 or 4, a non-digit makes Convert throw, and 0 leaves the loop body unrun.
		LN = Convert.ToInt32(fTypeNo.Substring(1, 1));
		
		// Set once before the loop: every child's line starts at the same mirrored height, and
		// only x and the far end change per child.
		LP1.y =  LPosBasis.y - fE + fW1 + fS2;
				
		for (int i = 0; i <= LN-1; i++)
		{
		    // Centres LN children N apart around x = 0 using integer % and / on LN-1: LN 3 and N
		    // 100 give -100, 0, 100; LN 4 gives -150, -50, 50, 150.
		    LPosTyp11Hilf.x = -((LN-1) % 2 * fN / 2) - ((LN-1) / 2) * fN + i * fN;
			ITyp11 LTyp11Hilf=  (ITyp11)fPartFactory.CreatePart(new CreateParameter() {TypeNo = LTyp11_TypeNo, View = viewMode, Position = LPosTyp11Hilf, Parameter1 = fBlockPos});
			fElements.Add((IDraw)LTyp11Hilf);		
		
			LP1.x =  LPosTyp11Hilf.x - fGewM/2;
			LP2.x = LP1.x;
			LP2.y = LPosTyp11Hilf.y - LTyp11Hilf.X - LTyp11Hilf.E - LTyp11Hilf.X;
				
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			AddMirrorXLine(LP1, LP2, LPosTyp11Hilf.x);
		}
			
		LPos1Hilf.x = LPosBasis.x;
		LPos1Hilf.y = LPosBasis.y - fE/2;
			
		
		AddMarkPoint(LPos1Hilf,LPosBasis,  "pBasis");
		AddMarkPoint(LPos1Hilf,LP1,  "p1");
		AddMarkPoint(LPos1Hilf,LP2,  "p2");
		AddMarkPoint(LPos1Hilf,LP3,  "p3");
		AddMarkPoint(LPos1Hilf,LP4,  "p4");
		AddMarkPoint(LPos1Hilf,LP5,  "p5");
		AddMarkPoint(LPos1Hilf,LP6,  "p6");
		AddMarkPoint(LPos1Hilf,LP7,  "p7");
		AddMarkPoint(LPos1Hilf,LP8,  "p8");
		AddMarkPoint(LPos1Hilf,LP9,  "p9");
		AddMarkPoint(LPos1Hilf,LP10, "p10");
		AddMarkPoint(LPos1Hilf,LP11, "p11");
		AddMarkPoint(LPos1Hilf,LP12, "p12");
		
		// LP10 is overwritten only after it has been marked as p10; moving these lines above the
		// marks would change p10.
		LP10.x = LPosBasis.x;
		LP10.y = yBasis;
		AddMarkPoint(LPos1Hilf,LP10,  "MirrorYPos");
		
	}
	//----------------------------------------------------------------------------
	public double S1
	{
		get {return fS1;}
	}
	//----------------------------------------------------------------------------
	public double S2
	{
		get {return fS2;}
	}
	//----------------------------------------------------------------------------
	public double B
	{
		get {return fB;}
	}
	//----------------------------------------------------------------------------
	public double W1
	{
		get {return fW1;}
	}
	//----------------------------------------------------------------------------
	public double W2
	{
		get {return fW2;}
	}
	//----------------------------------------------------------------------------
	public double Q
	{
		get {return fQ;}
	}
	//----------------------------------------------------------------------------
	public double R1
	{
		get {return fR1;}
	}
	//----------------------------------------------------------------------------
	public double R2
	{
		get {return fR2;}
	}
	//----------------------------------------------------------------------------
	public double R3
	{
		get {return fR3;}
	}
	//----------------------------------------------------------------------------
	public double L
	{
		get {return fL;}
	}
	//----------------------------------------------------------------------------
	public double D
	{
		get {return fD;}
	}
	//----------------------------------------------------------------------------
	public double Dx
	{
		get {return fDx;}
	}
	//----------------------------------------------------------------------------
	public double N
	{
		get {return fN;}
	}
	//----------------------------------------------------------------------------
	public double P
	{
		get {return fP;}
	}
	//----------------------------------------------------------------------------
	public double GewM
	{
		get {return fGewM;}
	}
	//----------------------------------------------------------------------------
	public double H
	{
		get {return fH;}
	}
	//----------------------------------------------------------------------------
	public double Alpha
	{
		get {return fAlpha;}
	}


        // Dynamische E-Maße
        public double BlockPos
        {
            // Recomputes fE from the new offset and rebuilds the drawing at once, so newly created
            // children also receive the new fBlockPos.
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
		  // Matches by prefix only; a null PartNo throws.
		  return ((PartNo.StartsWith("12")) || (PartNo.StartsWith("13")) || (PartNo.StartsWith("14")) );
		}

		//------------------------------------------------------------------------------
		public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
		{
		  // Returns null rather than a part for a type number outside those prefixes.
		  if (!IsResponsibleFor(Parameter.TypeNo)) return null;
		  return new TTyp12 (PartFactory, Parameter);
		}  
	} // class Creator

	} // class
}

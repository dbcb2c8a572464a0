/*
 * Builds the 2D contour of one part from its dimension table and redraws it when its block
 * position or E value changes. MapDimsToProperties copies the dimensions into fields and derives
 * fE from the stored base E plus Parameter1. GenerateElements turns those fields into outline
 * segments, centerlines and labelled mark points, with one branch for the side view and one for
 * the standard view. The BlockPos and E_Dyn setters keep fE and fBlockPos in step and then call
 * GenerateElements again. The nested Creator checks the type number and is the only caller of the
 * private constructor.
 */
using System;

using uPart;
using uPartInterfaces;
using uTypes;
using Interface2D;
using Draw2D;


using uIntTyp22;

namespace uTyp22

{
public class TTyp22: TPart, ITyp22, IPart_Dyn_E_Dim_BlockPos, IPart_Dyn_E_Dim
{

	private double fR;
	private double fB;
	private double fH;
	private double fA;
	private double fS;
	private double fD3;
	private double fX;
	private double fC;
	private double fD2;
	private double fSW1;
	#region Dyn
	
	private double fBlockPos; //in mm
	//extra Save to cancel Blockpos for calculation
	private double fE_Block0;

	#endregion

	private TTyp22(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter)
	{
	}

	override protected void MapDimsToProperties()
	{
		fTypeNo = Dims["Typ"].AsString;
		// fE_Block0 must be read before InternalSetBlockPos, which adds Parameter1 to it; swapping
		// these lines would derive fE from an unset base.
		fE_Block0 = Dims["E"].AsFloat;
		InternalSetBlockPos(Parameter1);
		
		fR = Dims["R"].AsFloat;
		fB = Dims["B"].AsFloat;
		fH = Dims["H"].AsFloat;
		fA = Dims["A"].AsFloat;
		fS = Dims["S"].AsFloat;
		fD3 = Dims["D3"].AsFloat;
		fX = Dims["X"].AsFloat;
		fC = Dims["C"].AsFloat;
		fD2 = Dims["D2"].AsFloat;
		fSW1 = Dims["SW1"].AsFloat;
		
	}

	override protected void GenerateElements()
	{
		base.GenerateElements();
		
		Point2D pBasis = new Point2D();
		
		Point2D p1 = new Point2D();
		Point2D p2 = new Point2D();
		Point2D pxx = new Point2D(); //x axis from P2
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
		
		Point2D pBasisMark = new Point2D();
		
		Point2D p20 = new Point2D();
		Point2D p21 = new Point2D();
		Point2D p22 = new Point2D();
		Point2D p23 = new Point2D();
		Point2D p25 = new Point2D();
		Point2D p26 = new Point2D();
		Point2D p27 = new Point2D();
		Point2D p28 = new Point2D();
		
		Point2D p50 = new Point2D();
		Point2D p51 = new Point2D();
		Point2D p52 = new Point2D();
		Point2D p53 = new Point2D();
		
		double dX;
		
		pBasis.x = 0;
		pBasis.y = 0;
		
		// Used only as the outward offset of p13 from p10; e.g. SW1 = 30 and D2 = 20 give dX = 5.
		dX = (fSW1 - fD2)/2; //width R
		
		pBasisMark.x = pBasis.x;
		// Every mark point is placed relative to this point, half of fE below the origin, so a new
		// BlockPos moves it.
		pBasisMark.y = pBasis.y - fE/2;

		AddMarkPoint(pBasisMark, pBasis, "pBasis");

		if (viewMode == Views.Side)
		{
			p1.x = pBasis.x;
			p1.y = pBasis.y + fR;
			p2.x = p1.x + fS/2;
			p2.y = p1.y;
			p3.x = p2.x;
			p3.y = pBasis.y - fB;
			p4.x = p1.x;
			p4.y = p3.y;
			p5.x = p4.x + fA/2;
			p5.y = p4.y;
			p6.x = p5.x;
			p6.y = p5.y - fH;
			p7.x = p4.x;
			p7.y = p6.y;
	
			p10.x = p7.x + (fSW1)/2;
			p10.y = p7.y;
			p11.x = p10.x;
			// The lower part ends E + X below the origin, and C raises the step at p11; e.g. E =
			// 50, X = 10, C = 4 put p15 at y = -60 and p11 at y = -56.
			p11.y = pBasis.y - fE - fX + fC;
			p12.x = p7.x;
			p12.y = p11.y;
			//small arc left upper
			p13.x = p7.x + (fSW1)/2 + dX;
			p13.y = p7.y;
			p14.x = p13.x;
			p14.y = p11.y;
			//small arc left lower
			p15.x = p7.x + (fSW1)/2;
			p15.y = pBasis.y - fE - fX;
			p16.x = p7.x;
			p16.y = p15.y;
			
			p50.x = p1.x;
			p50.y = p1.y + 20;
			
			p51.x = p7.x;
			p51.y = p16.y - 20 ;
	
			p52.x = p2.x + 20;
			p52.y = pBasis.y;
			
			// Reflects p52 across x = p1.x, so the horizontal centerline reaches 20 beyond S/2 on
			// both sides.
			p53.x = p1.x + (p1.x - p52.x);
			p53.y = pBasis.y;	
			
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

			// Each segment is passed with p1.x as the mirror axis, so only the right half is
			// computed here.
			AddMirrorXLine(p1, p2, p1.x);
			AddMirrorXLine(p2, p3, p1.x);
			AddMirrorXLine(p4, p5, p1.x);
			AddMirrorXLine(p5, p6, p1.x);
			AddMirrorXLine(p6, p7, p1.x);
						
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			// The lower part is drawn only when it reaches below p7, that is when E + X > B + H;
			// otherwise the vertical centerline stops 20 below p6 instead of 20 below p16.
			if (p16.y < p7.y)
			{
				// The segments above the step are drawn only when p12 lies below the block bottom;
				// in the other branch p14 is moved onto the level of p6 before the last two
				// segments.
				if (p12.y < p6.y)
				{
			    	AddMirrorXLine(p10, p11, p1.x);
			    	AddMirrorXLine(p11, p14, p1.x);
				}
				else
				{
	//case chamber not visible (not needed at the moment)
					p14.x = p14.x + (p6.x - p14.x)/(p6.y - p14.y);
					p14.y = p6.y;	
				}
				
			AddMirrorXLine(p14, p15, p1.x);
			AddMirrorXLine(p15, p16, p1.x);
			}
			else
			{
				p51.y = p6.y - 20;
			}
			
			SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
			AddLine(p50, p51);
			AddLine(p52, p53);
			
			// Labels run one below the variable names: p1 is marked "p0", and so on up to p7 as
			// "p6".
			AddMarkPoint(pBasisMark, p1, "p0");
			AddMarkPoint(pBasisMark, p2, "p1");
			AddMarkPoint(pBasisMark, p3, "p2");
			AddMarkPoint(pBasisMark, p4, "p3");
			AddMarkPoint(pBasisMark, p5, "p4");
			AddMarkPoint(pBasisMark, p6, "p5");
			AddMarkPoint(pBasisMark, p7, "p6");

			
			AddMarkPoint(pBasisMark, p10, "p10");
			AddMarkPoint(pBasisMark, p11, "p11");
			AddMarkPoint(pBasisMark, p12, "p12");
			AddMarkPoint(pBasisMark, p13, "p13");
			AddMarkPoint(pBasisMark, p14, "p14");
			AddMarkPoint(pBasisMark, p15, "p15");
			AddMarkPoint(pBasisMark, p16, "p16");

			AddMarkPoint(pBasisMark, p50, "p50");
			AddMarkPoint(pBasisMark, p51, "p51");
			AddMarkPoint(pBasisMark, p52, "p52");
			AddMarkPoint(pBasisMark, p53, "p53");


			// The early return keeps the standard-view geometry and the fixed rectangles out of
			// the side view.
			return;
		}
		else
		{
			//standard Draw View
			
			//origin
			p1 = pBasis;
			
			p2.x = p1.x + fR * calcUnit.calcUnit.Cos360(30.0);
			p2.y = p1.y + fR * calcUnit.calcUnit.Sin360(30.0);
			pxx.x =  p1.x + fB / calcUnit.calcUnit.Tan360(60.0);
			pxx.y = p1.y - fB;
			// Only the y of pxx is used: p3 lies on y = -B, and its horizontal offset from p2 is
			// the vertical drop divided by Tan360(60.0).
			p3.x = p2.x + (p2.y - pxx.y)/calcUnit.calcUnit.Tan360(60.0);
			p3.y = pxx.y;
			
			// Fills p4 through the ref argument; p4 is the second end point of the arc around p1.
			calcUnit.calcUnit.GetSpiegelYPunkt(p1, p2, ref p4);
			
			
			p5.x = p1.x;
			p5.y = pxx.y;
			p6.x = p5.x + fA/2;
			p6.y = p5.y;
			p7.x = p6.x;
			p7.y = p6.y - fH;
			p8.x = p5.x;
			p8.y = p7.y;
	
			p10.x = p8.x + (fSW1)/2;
			p10.y = p8.y;
			p11.x = p10.x;
			p11.y = p1.y - fE - fX + fC;
			p12.x = p8.x;
			p12.y = p11.y;
			//small arc left upper
			p13.x = p8.x + (fSW1)/2 + dX;
			p13.y = p8.y;
			p14.x = p13.x;
			p14.y = p11.y;
			//small arc left lower
			p15.x = p8.x + (fSW1)/2;
			p15.y = p1.y - fE - fX;
			p16.x = p8.x;
			p16.y = p15.y;
			
			
			p50.x = p1.x;
			p50.y = p1.y + fR + 20;
			
			p51.x = p16.x;
			p51.y = p16.y - 20 ;
			
			
			p52.x = p1.x - fD3;
			p52.y = p1.y;

			// The horizontal centerline spans -D3 to +D3, half of D3 past the circle on each side;
			// e.g. D3 = 10 gives radius 5 and a line from -10 to 10.
			p53.x = p1.x + fD3;
			p53.y = p52.y;
			
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

			AddMirrorXArcCenter2Points(p1, p2, p4, p1.x);
			AddMirrorXLine(p2, p3, p1.x);
			AddCircle(p1, fD3/2);
			
			AddMirrorXLine(p5, p6, p1.x);
			AddMirrorXLine(p6, p7, p1.x);
			AddMirrorXLine(p7, p8, p1.x);
			
			
			if (p16.y < p8.y)
			{
				
				// Unlike the side view, this branch also draws the step p11 to p12 and the edge
				// p13 to p14.
				if (p12.y < p8.y)
				{
			    	AddMirrorXLine(p10, p11, p1.x);
			    	AddMirrorXLine(p11, p12, p1.x);
			    	AddMirrorXLine(p13, p14, p1.x);
				}
				else
				{
	//case chamber not visible (not needed at the moment)
					p14.x = p14.x + (p7.x - p14.x)/(p7.y - p14.y);
					p14.y = p8.y;	
				}
				
			AddMirrorXLine(p14, p15, p1.x);
			AddMirrorXLine(p15, p16, p1.x);
			}
			else
			{
				p51.y = p7.y - 20;
			}
						
			SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
			AddLine(p50, p51);
			AddLine(p52, p53);
			
			AddMarkPoint(pBasisMark, p2, "p0");
			AddMarkPoint(pBasisMark, p3, "p1");
			AddMarkPoint(pBasisMark, p5, "p2");
			AddMarkPoint(pBasisMark, p6, "p3");
			AddMarkPoint(pBasisMark, p7, "p4");
			AddMarkPoint(pBasisMark, p8, "p5");

			
			AddMarkPoint(pBasisMark, p10, "p10");
			AddMarkPoint(pBasisMark, p11, "p11");
			AddMarkPoint(pBasisMark, p12, "p12");
			AddMarkPoint(pBasisMark, p13, "p13");
			AddMarkPoint(pBasisMark, p14, "p14");
			AddMarkPoint(pBasisMark, p15, "p15");
			AddMarkPoint(pBasisMark, p16, "p16");

			AddMarkPoint(pBasisMark, p50, "p50");
			AddMarkPoint(pBasisMark, p51, "p51");
			AddMarkPoint(pBasisMark, p52, "p52");
			AddMarkPoint(pBasisMark, p53, "p53");
			AddMarkPoint(pBasisMark, p1, "pM3");


			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			p20.x = -63;
			p20.y = p5.y - 15;
			p21.x = 63;
			p21.y = p20.y - 90;

			AddRectAngle	(p20, p21);
			
			p22.x = p21.x +5;
			p22.y = p20.y - 5;
			
			p23.x = p22.x + 60;
			p23.y = p22.y - 70;
			
			AddRectAngle(p22, p23);
			
			p25.x = p22.x + 12;
			p25.y = p22.y;
			
			p26.x = p25.x;
			p26.y = p23.y;
			
			AddLine(p25, p26);
			
			p27.x = p25.x;
			p27.y = p26.y + 20;
			
			p28.x = p23.x;
			p28.y = p27.y;
			
			AddLine(p27, p28);
			
			AddMarkPoint(pBasisMark, p20, "p21");
			AddMarkPoint(pBasisMark, p21, "p22");
			AddMarkPoint(pBasisMark, p22, "p23");
			AddMarkPoint(pBasisMark, p23, "p24");
			AddMarkPoint(pBasisMark, p25, "p25");
			AddMarkPoint(pBasisMark, p26, "p26");
			AddMarkPoint(pBasisMark, p27, "p27");
			AddMarkPoint(pBasisMark, p28, "p28");
			
		}
	}
	
	public double R { get {return fR;} }
	public double B { get {return fB;} }
	public double H { get {return fH;} }
	public double A { get {return fA;} }
	public double S { get {return fS;} }
	public double D3 { get {return fD3;} }
	public double X { get {return fX;} }
	public double C { get {return fC;} }
	public double D2 { get {return fD2;} }
	public double SW1 { get {return fSW1;} }

	#region Dyn
	void InternalSetBlockPos(double v)
	{
		fBlockPos = v;
		fE = fE_Block0 + v;
	}
	
	void SetBlockPos(double v)
	{
		InternalSetBlockPos(v);
		GenerateElements();
	}
	
	public double BlockPos
	{
		get {return fBlockPos;}
		set{
			InternalSetBlockPos(value);
			GenerateElements();
		}
	}

	public double E_Dyn
	{
		get {return E;}
		set{
			InternalSetE(value);
			GenerateElements();
		}
	}
	
	void InternalSetE(double v)
	{
		fE = v;
		// Inverse of InternalSetBlockPos, so both setters keep fE = fE_Block0 + fBlockPos; e.g.
		// with fE_Block0 = 50, writing E_Dyn = 60 gives BlockPos 10.
		fBlockPos = fE - fE_Block0;
	}
	#endregion
	public class Creator : PartCreatorBase, IPartCreatorFromType
	{
		public override bool IsResponsibleFor(string PartNo)
		{
			// Short numbers are rejected before the prefix test: "220001" qualifies, but "2200"
			// and "250001" do not; PartNo must not be null.
			if (PartNo.Length < 6) {return false;}
			return PartNo.StartsWith("22");
		}

		public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
		{
			// Returns null rather than throwing when the type number belongs to another part
			// class.
			if (!IsResponsibleFor(Parameter.TypeNo)) {return null;}
			return new TTyp22(PartFactory, Parameter);
		}
	}
}
}

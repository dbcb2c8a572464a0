/*
 * Draws a part body with two rounded corners of radius R, computed for the right half with x = 0
 * as mirror axis, plus a top block whose height H, like E, follows the block position.
 * MapDimsToProperties stores the base H and E, shifts both by Parameter1 and reads the remaining
 * dimensions. GenerateElements then adds segments, arcs, centerlines and marks from these fields.
 * In the front view it also adds an inner rectangle and a label box. Writing BlockPos shifts H and
 * E again and regenerates the drawing, and the nested Creator builds instances for type numbers
 * starting with "25".
 */
using System;

using uPart;
using uPartInterfaces;
using uTypes;
using Interface2D;
using Draw2D;


using uIntTyp25;

namespace uTyp25
{
public class TTyp25: TPart, ITyp25, IPart_BlockPos
{
	private double fD;
	private double fDa;
	private double fG;
	private double fH;
	private double fK;
	private double fO;
	private double fR;
	private double fQ;
	private double fGewicht;

	#region Dyn
	private double fBlockPos; //in mm
	//extra Save to cancel Blockpos for calculation
	private double fH_Block0;
	private double fE_Block0;
	#endregion	
	private TTyp25(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter)
	{
	}

	override protected void MapDimsToProperties()
	{
		fTypeNo = Dims["Typ"].AsString;
		fH_Block0 = Dims["H"].AsFloat;
		// Both base values must be stored before InternalSetBlockPos, which adds Parameter1 to
		// each.
		fE_Block0 = Dims["E"].AsFloat;
		
		InternalSetBlockPos(Parameter1);
		
		fD = Dims["D"].AsFloat;
		fDa = Dims["Da"].AsFloat;
		fG = Dims["G"].AsFloat;
		fK = Dims["K"].AsFloat;
		fO = Dims["O"].AsFloat;
		fR = Dims["R"].AsFloat;
		fQ = Dims["Q"].AsFloat;
		fGewicht = Dims["Gewicht"].AsFloat;
		
	}

	override protected void GenerateElements()
	{
		base.GenerateElements();
		
		Point2D pBasis = new Point2D();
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
		Point2D p21 = new Point2D();
		
		Point2D p22 = new Point2D();
		Point2D p23 = new Point2D();
		Point2D p24 = new Point2D();
		Point2D p25 = new Point2D();
		Point2D p26 = new Point2D();
		
		Point2D pp1 = new Point2D();
		Point2D pp1Temp1 = new Point2D();
		Point2D pp1Temp2 = new Point2D();
		Point2D pp2 = new Point2D();
		Point2D pp2Temp1 = new Point2D();
		
		//center and body
		Point2D p50 = new Point2D();
		Point2D p51 = new Point2D();
		
		Point2D pBasisMark = new Point2D();

		pBasis.x = 0;
		// With the origin at height G, the body's lower edge lies on y = 0.
		pBasis.y = fG;

		pBasisMark.x = pBasis.x;
		pBasisMark.y = pBasis.y - fE/2;

		AddMarkPoint(pBasisMark, pBasis, "pBasis");
		
		p1.x = pBasis.x + fDa/2;
		p1.y = pBasis.y;
		p2.x = p1.x;
		p2.y = pBasis.y - fG;
		p3.x = pBasis.x;
		p3.y = p2.y;
		p4.x = pBasis.x - fD/2;
		p4.y = pBasis.y + fH;
		p5.x = pBasis.x + fD/2;
		p5.y = p4.y;
		p6.x = p5.x;
		p6.y = pBasis.y;
		p7.x = p4.x;
		p7.y = p6.y;
		p8.x = pBasis.x - fO/2;
		p8.y = pBasis.y - fQ;
		p9.x = pBasis.x + fO/2;
		p9.y = p8.y;
		p10.x = p9.x;
		p10.y = pBasis.y - fQ - fK;
		p11.x = p8.x;
		p11.y = p10.y;
		p12.x = p1.x;
		p12.y = pBasis.y - fG/2;
		
		SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

		// Straight edges stop R short of each corner, and arcs close the gaps; e.g. Da = 100, G =
		// 40, R = 5 give a top edge to (45, 40), a side from (50, 35) to (50, 5), a bottom edge to
		// (45, 0) and arc centers (45, 35) and (45, 5).
		pp1.x = p1.x - fR;
		pp1.y = p1.y;
		AddMirrorXLine(pBasis, pp1, pBasis.x);	// = y-axis

		pp1Temp1.x = p1.x;
		pp1Temp1.y = p1.y - fR;

		pp2.x = p2.x;
		pp2.y = p2.y + fR;
		AddMirrorXLine(pp1Temp1, pp2, pBasis.x);

		pp2Temp1.x = p2.x - fR;
		pp2Temp1.y = p2.y;
		AddMirrorXLine(p3, pp2Temp1, pBasis.x);
				
		pp1Temp2.x = pp1.x;
		pp1Temp2.y = pp1Temp1.y;
		AddMirrorXArcCenter2Points(pp1Temp2, pp1Temp1, pp1, pBasis.x);
		AddMarkPoint(pBasisMark, pp1Temp2, "cp (1)");
		
		SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
		// pp1Temp2 is reused as the lower arc's center after its first mark has been added.
		pp1Temp2.x = pp2Temp1.x;
		pp1Temp2.y = pp2.y;
		AddMirrorXArcCenter2Points(pp1Temp2, pp2Temp1, pp2, pBasis.x);
		
		AddMarkPoint(pBasisMark, pp1Temp2, "cp (2)");
		
		SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
		
		if (viewMode == Views.Front)
		{
			AddLine(p8, p9);
			AddLine(p9, p10);
			AddLine(p10, p11);
			AddLine(p11, p8);
			
			AddMarkPoint(pBasisMark, p8, "p8");
			AddMarkPoint(pBasisMark, p9, "p9");
			AddMarkPoint(pBasisMark, p10, "p10");
			AddMarkPoint(pBasisMark, p11, "p11");
			
			p21.x = p9.x + 5;
			p21.y = p9.y - 15;
			p22.x = p12.x - 5;
			// The label box is at most 40 high, and its lower edge stays at least 10 above p10;
			// e.g. p21.y = 15 and p10.y = 0 give max(-25, 10) = 10.
			p22.y = Math.Max(p21.y - 40, p10.y + 10);
			AddRectAngle(p21, p22);

			// With factor 0, p23 and p25 both equal p21, so the two inner lines lie on the box's
			// left and top edges.
			p23.x = p21.x + 0 * (p22.x - p21.x);
			p23.y = p21.y;
			p24.x = p23.x;
			p24.y = p22.y;
			AddLine(p23, p24);
			
			p25.x = p23.x;
			p25.y = p23.y - 0 * (p23.y - p24.y);
			p26.x = p22.x;
			p26.y = p25.y;
			AddLine(p25, p26);
			
			AddMarkPoint(pBasisMark, p21, "p21");
			AddMarkPoint(pBasisMark, p22, "p22");
			AddMarkPoint(pBasisMark, p23, "p23");
			AddMarkPoint(pBasisMark, p24, "p24");
			AddMarkPoint(pBasisMark, p25, "p25");
			AddMarkPoint(pBasisMark, p26, "p26");
		}
			
		// Drawn in every view: three sides of the top block, whose fourth side lies on the body's
		// top edge at y = G.
		AddLine(p7, p4);
		AddLine(p4, p5);
		AddLine(p5, p6);

		SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

		p50.x = 0;
		p50.y = p5.y + 20;
		
		p51.x = 0;
		p51.y = p3.y - 20;
		
		AddLine(p50, p51);
		
		AddMarkPoint(pBasisMark, p1, "p1");
		AddMarkPoint(pBasisMark, p2, "p2");
		AddMarkPoint(pBasisMark, p3, "p3");
		AddMarkPoint(pBasisMark, p4, "p4");
		AddMarkPoint(pBasisMark, p5, "p5");
		AddMarkPoint(pBasisMark, p6, "p6");
		AddMarkPoint(pBasisMark, p7, "p7");

		AddMarkPoint(pBasisMark, p12, "p12");
		

		// Labels are shifted against the names: pp1 is marked "pp1Temp1", pp1Temp1 "pp1Temp2", and
		// so on.
		AddMarkPoint(pBasisMark, pp1, "pp1Temp1");
		AddMarkPoint(pBasisMark, pp1Temp1, "pp1Temp2");
		AddMarkPoint(pBasisMark, pp2, "pp2Temp1");
		AddMarkPoint(pBasisMark, pp2Temp1, "pp2Temp2");
		
		AddMarkPoint(pBasisMark, p50, "p50");
		AddMarkPoint(pBasisMark, p51, "p51");
	}
		
	public double D { get {return fD;} }
	public double Da { get {return fDa;} }
	public double G { get {return fG;} }
	public double H { get {return fH;} }
	public double K { get {return fK;} }
	public double O { get {return fO;} }
	public double R { get {return fR;} }
	public double Q { get {return fQ;} }
	public double Gewicht { get {return fGewicht;} }
	#region Dyn
	public double BlockPos
	{
		get {return fBlockPos;}
		set{
			InternalSetBlockPos(value);
			GenerateElements();
		}
	}
	
	/// <summary>
	/// Intern: Für ctor
	/// </summary>
	/// <param name="v"></param>
	void InternalSetBlockPos(double v)
	{
		// Shifts E and H by the same amount; e.g. H0 = 30, E0 = 50, v = 5 give H = 35 and E = 55,
		// which raises the top block by 5 and lowers pBasisMark by 2.5.
		fBlockPos = v;
		fE = fE_Block0 + v;
		fH = fH_Block0 + v;
	}
	#endregion
	
	public class Creator : PartCreatorBase, IPartCreatorFromType
	{
		public override bool IsResponsibleFor(string PartNo)
		{
			// Numbers shorter than six characters are rejected before the "25" prefix test.
			if (PartNo.Length < 6) {return false;}
			return PartNo.StartsWith("25");
		}

		public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
		{
			// Returns null for type numbers that belong to other part classes.
			if (!IsResponsibleFor(Parameter.TypeNo)) {return null;}
			return new TTyp25(PartFactory, Parameter);
		}
	}
}
}

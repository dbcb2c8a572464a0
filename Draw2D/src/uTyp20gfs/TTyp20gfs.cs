//depends on uPart.TPart, calcUnit
using System;
using Draw2D;
using Interface2D;
using uIntTyp20gfs;
using uPartInterfaces;
namespace uTyp20gfs
{	// ______________________________________________________________________________________________________________________
	/// <summary>
	/// Augenschraube DIN 20
	/// </summary>
	public class TTyp20gfs: uPart.TPart, IDraw, IPart, IDebug, ITyp20gfs
	{	//++++++++++++++++++++
		#region privateVariable
		/// <summary>
		/// Dimension fields for this part, each filled once by MapDimsToProperties from the current
		/// row of the dimension table and read by GenerateElements as lengths in drawing units.
		/// </summary>
		private double fH;
		private double fA;
		private double fR1;
		private double fR;
		private double fF;
		private double fC;
		private double fW;
		private double fG1;
		/// <summary>
		/// Filled from the column "D3" (upper case), although the field and property are spelled
		/// d3; a renamed table column must match the key string, not the field name.
		/// </summary>
		private double fd3;
		private double fD1;
		private double fD2;
		private double fG;
		private double fG2;
		/// <summary>
		/// Filled from the column "Sg"; in the non-front view it sets the drawn width, for example
		/// 0.8*SG between p0048 and p0056 and the full SG at p0053.
		/// </summary>
		private double fSG;
		private double fD4;
		private double fd5;
		private double fH1;
		#endregion privateVariable
		//------------------------
		//++++++++++++++++++++++++
		#region privateMethods
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="PartFactory"></param>
		/// <param name="Parameter"></param>
		private TTyp20gfs(IPartFactory PartFactory, ICreateParameter Parameter): base(PartFactory, Parameter) {}
		/// <summary>
		/// Copies the table row into the fields. fE comes from column 'E' here, while the hinge
		/// head type above takes it from Parameter1, so this part's overall length is fixed by the
		/// table and not by the caller.
		/// </summary>
		protected override void MapDimsToProperties()
		{	//create class properties from dimensions data table
			fTypeNo=Dims["Typ"].AsString;
			fE=Dims['E'].AsFloat;
			fH=Dims['H'].AsFloat;
			fA=Dims['A'].AsFloat;
			fR1=Dims["R1"].AsFloat;
			fR=Dims['R'].AsFloat;
			fF=Dims['F'].AsFloat;
			fC=Dims['C'].AsFloat;
			fW=Dims['W'].AsFloat;
			fG1=Dims["G1"].AsFloat;
			fd3=Dims["D3"].AsFloat;
			fD1=Dims["D1"].AsFloat;
			fD2=Dims["D2"].AsFloat;
			fG=Dims['G'].AsFloat;
			fG2=Dims["G2"].AsFloat;
			fSG=Dims["Sg"].AsFloat;
			fD4=Dims["D4"].AsFloat;
			fd5=Dims["d5"].AsFloat;
			fH1=Dims["H1"].AsFloat;
		}
		/// <summary>
		/// Builds the drawing: the base class runs first, then all points are computed from the
		/// fields, and only after that are lines, arcs, circles and mark labels added, so every
		/// point must be set before the drawing calls below use it.
		/// </summary>
		protected override void GenerateElements()
		{	//generate elements which build the part
			base.GenerateElements();
			// Each point starts as its own new Point2D. The trailing comment is the label number
			// used for the mark points, not the variable index; for example p0021 is labelled
			// "p4_34".
			uTypes.Point2D p0000			/*Basis*/	= new uTypes.Point2D();
			uTypes.Point2D p0001			/*0*/	= new uTypes.Point2D();
			uTypes.Point2D p0002			/*1*/	= new uTypes.Point2D();
			uTypes.Point2D p0003			/*2*/	= new uTypes.Point2D();
			uTypes.Point2D p0004			/*3*/	= new uTypes.Point2D();
			uTypes.Point2D p0005			/*4*/	= new uTypes.Point2D();
			uTypes.Point2D p0006			/*5*/	= new uTypes.Point2D();
			uTypes.Point2D p0007			/*6*/	= new uTypes.Point2D();
			uTypes.Point2D p0008			/*7*/	= new uTypes.Point2D();
			uTypes.Point2D p0009			/*8*/	= new uTypes.Point2D();
			uTypes.Point2D p0010			/*9*/	= new uTypes.Point2D();
			uTypes.Point2D p0011			/*10*/	= new uTypes.Point2D();
			uTypes.Point2D p0012			/*11*/	= new uTypes.Point2D();
			uTypes.Point2D p0013			/*12*/	= new uTypes.Point2D();
			uTypes.Point2D p0014			/*13*/	= new uTypes.Point2D();
			uTypes.Point2D p0015			/*14*/	= new uTypes.Point2D();
			uTypes.Point2D p0016			/*15*/	= new uTypes.Point2D();
			uTypes.Point2D p0017			/*16*/	= new uTypes.Point2D();
			uTypes.Point2D p0018			/*17*/	= new uTypes.Point2D();
			uTypes.Point2D p0019			/*18*/	= new uTypes.Point2D();
			uTypes.Point2D p0020			/*19*/	= new uTypes.Point2D();
			uTypes.Point2D p0021			/*34*/	= new uTypes.Point2D();
			uTypes.Point2D p0022			/*54*/	= new uTypes.Point2D();
			uTypes.Point2D p0023			/*M*/	= new uTypes.Point2D();
			uTypes.Point2D p0024			/*45*/	= new uTypes.Point2D();
			uTypes.Point2D p0025			/*65*/	= new uTypes.Point2D();
			uTypes.Point2D p0026			/*M*/	= new uTypes.Point2D();
			uTypes.Point2D p0027			/*31*/	= new uTypes.Point2D();
			uTypes.Point2D p0028			/*32*/	= new uTypes.Point2D();
			uTypes.Point2D p0029			/*33*/	= new uTypes.Point2D();
			uTypes.Point2D p0030			/*34*/	= new uTypes.Point2D();
			uTypes.Point2D p0031			/*M*/	= new uTypes.Point2D();
			uTypes.Point2D p0032			/*41*/	= new uTypes.Point2D();
			uTypes.Point2D p0033			/*43*/	= new uTypes.Point2D();
			uTypes.Point2D p0034			/*51*/	= new uTypes.Point2D();
			uTypes.Point2D p0035			/*52*/	= new uTypes.Point2D();
			uTypes.Point2D p0036			/*54*/	= new uTypes.Point2D();
			uTypes.Point2D p0037			/*55*/	= new uTypes.Point2D();
			uTypes.Point2D p0038			/*90*/	= new uTypes.Point2D();
			uTypes.Point2D p0039			/*91*/	= new uTypes.Point2D();
			uTypes.Point2D p0040			/*92*/	= new uTypes.Point2D();
			uTypes.Point2D p0041			/*93*/	= new uTypes.Point2D();
			uTypes.Point2D p0042			/*94*/	= new uTypes.Point2D();
			uTypes.Point2D p0043			/*95*/	= new uTypes.Point2D();
			uTypes.Point2D p0044			/*tmp*/ = new uTypes.Point2D();
			uTypes.Point2D p0045			/*tmp*/ = new uTypes.Point2D();
			uTypes.Point2D p0046			/*Bezugspunkt Markierung*/ = new uTypes.Point2D();
			uTypes.Point2D p0048			/*101*/	= new uTypes.Point2D();
			uTypes.Point2D p0049			/*102*/	= new uTypes.Point2D();
			uTypes.Point2D p0050			/*103*/	= new uTypes.Point2D();
			uTypes.Point2D p0051			/*104*/	= new uTypes.Point2D();
			uTypes.Point2D p0052			/*105*/	= new uTypes.Point2D();
			uTypes.Point2D p0053			/*106*/	= new uTypes.Point2D();
			uTypes.Point2D p0054			/*107*/	= new uTypes.Point2D();
			uTypes.Point2D p0055			/*108*/	= new uTypes.Point2D();
			uTypes.Point2D p0056			/*109*/	= new uTypes.Point2D();
			uTypes.Point2D p0057			/*110*/	= new uTypes.Point2D();
			uTypes.Point2D p0058			/*111*/	= new uTypes.Point2D();
			uTypes.Point2D p0059			/*112*/	= new uTypes.Point2D();
			uTypes.Point2D p0060			/*113*/	= new uTypes.Point2D();
			uTypes.Point2D p0061			/*114*/	= new uTypes.Point2D();
			uTypes.Point2D p0062			/*115*/	= new uTypes.Point2D();
			uTypes.Point2D p0063			/*116*/	= new uTypes.Point2D();
			uTypes.Point2D p0064			/*117*/	= new uTypes.Point2D();
			uTypes.Point2D p0068			/*20*/	= new uTypes.Point2D();
			uTypes.Point2D p0069			/*21*/	= new uTypes.Point2D();
			uTypes.Point2D p0070			/*22*/	= new uTypes.Point2D();
			uTypes.Point2D p0071			/*23*/	= new uTypes.Point2D();
			uTypes.Point2D p0072			/*24*/	= new uTypes.Point2D();
			uTypes.Point2D p0073			/*25*/	= new uTypes.Point2D();
			uTypes.Point2D p0074			/*26*/	= new uTypes.Point2D();
			uTypes.Point2D p0075			/*27*/	= new uTypes.Point2D();
			uTypes.Point2D p0076			/*28*/	= new uTypes.Point2D();
			uTypes.Point2D p0077			/*29*/	= new uTypes.Point2D();
			uTypes.Point2D p0078			/*30*/	= new uTypes.Point2D();
			uTypes.Point2D p0082			/*60*/	= new uTypes.Point2D();
			uTypes.Point2D p0083			/*61*/	= new uTypes.Point2D();
			uTypes.Point2D p0084			/*62*/	= new uTypes.Point2D();
			uTypes.Point2D p0085			/*63*/	= new uTypes.Point2D();
			//	--- Aussenkontur rechts
			p0000.x	= 0;										p0000.y	= -fE; 						//Basis;	Bezugspunkt am Drehmittelpunkt bestimmen
			// p0000 sits at (0, -E) and every other point is placed relative to it; x offsets are
			// negative because the right-hand contour is built on the left of the axis and
			// mirrored.
			p0001.x	= p0000.x; 									p0001.y	= p0000.y - fR;					//0	
			p0002.x	= p0000.x - fR; 								p0002.y	= p0000.y;					//1	
			p0003.x	= p0000.x - fC/2; 								p0003.y	= p0000.y + fF;					//2	
			p0004.x	= p0000.x;								p0004.y	= p0003.y + fH1;						//3	
			p0005.x	= p0000.x - fA/2;								p0005.y	= p0004.y;					//4	
			p0006.x	= p0005.x;								p0006.y	= p0005.y + fH - fH1;					//5	
			// Fills p0044, p0021, p0022 and p0023 from the corner at p0005 and radius fR1; the
			// outline below uses p0023 as an arc center with p0022 and p0021 as its ends.
			calcUnit.calcUnit.abrunden(p0004, p0005, p0006, p0005, fR1, ref p0044, ref p0021, ref p0022, ref p0023);
			p0007.x	= p0000.x;										p0007.y	= p0006.y;					//6	
			// Same call for the corner at p0006, giving arc center p0026 and ends p0025 and p0024;
			// it must run before p0069 is placed, because p0069.y is taken from p0024.
			calcUnit.calcUnit.abrunden(p0005, p0006, p0007, p0006, fR1, ref p0045, ref p0024, ref p0025, ref p0026);
			p0008.x	= p0000.x - fD2/2; 								p0008.y	= p0007.y + fH1;				//7
			// The thread section is placed back up from y = 0: with E = 100, G = 30 and G2 = 10,
			// p0009.y = -100 + 100 - 30 - 10 = -40, p0012.y = -30, p0015.y = -25 and p0017.y = 5.
			p0009.x	= p0008.x;	 								p0009.y	= p0000.y + fE - fG - fG2;			//8
			p0010.x	= p0000.x;	 								p0010.y	= p0009.y;					//9
			p0011.x	= p0010.x - fD1/2; 								p0011.y	= p0010.y;					//10
			p0012.x	= p0011.x;	 								p0012.y	= p0011.y + fG2;				//11
			p0013.x	= p0000.x;	 								p0013.y	= p0012.y;					//12
			p0014.x	= p0000.x - fR; 								p0014.y	= p0013.y;					//13
			p0015.x	= p0014.x;	 								p0015.y	= p0014.y + 5;					//14
			p0016.x	= p0000.x;	 								p0016.y	= p0015.y;					//15
			p0017.x	= p0015.x;	 								p0017.y	= p0015.y + fG;					//16
			p0018.x	= p0000.x;			 						p0018.y	= p0017.y;					//17
			p0019.x	= p0018.x;			 						p0019.y	= p0018.y + fR;					//18
			p0020.x	= p0000.x - fW/2;			 				p0020.y	= p0003.y - fG1;				//19
			p0068.x	= p0010.x + fD1/4;			 				p0068.y	= p0010.y + fG2/2;				//20
			// p0069 through p0078 form two rectangles hung 3 below p0024: the first is 10 wide and
			// 105 tall starting at x = -15, and the second starts 7 to its right.
			p0069.x	= p0000.x - 15;			 					p0069.y	= p0024.y - 3;					//21
			p0070.x	= p0069.x + 10;			 					p0070.y	= p0069.y;						//22
			p0071.x	= p0070.x;			 						p0071.y	= p0070.y - 105;				//23
			p0072.x	= p0069.x;			 						p0072.y	= p0071.y;						//24
			p0073.x	= p0069.x;			 						p0073.y	= p0069.y - 5;					//25
			p0074.x	= p0070.x;			 						p0074.y	= p0073.y;						//26
			p0075.x	= p0070.x + 7;			 					p0075.y	= p0070.y;						//27
			// The second rectangle's right edge is capped by the part width: p0075.x = -15 + 10 +
			// 7 = 2, so with A = 40 the edge is min(2 + 50, 20 - 5) = 15, and with A = 200 it is
			// 52.
			p0076.x	= System.Math.Min(p0075.x + 50, p0000.x + fA/2 - 5);	p0076.y	= p0075.y;						//28
			p0077.x	= p0076.x;			 						p0077.y	= p0071.y;						//29
			p0078.x	= p0075.x;			 						p0078.y	= p0077.y;						//30
			p0082.x	= p0078.x;			 						p0082.y	= p0078.y + 25;					//60
			p0083.x	= p0077.x;			 						p0083.y	= p0082.y;						//61
			// With the factor 0 this point gets p0078.x, so the line p0084–p0085 runs at the left
			// edge of the second rectangle, from 25 above its bottom up to its top.
			p0084.x	= p0078.x + 0 * (p0077.x - p0078.x);				p0084.y	= p0082.y;					//62
			p0085.x	= p0084.x;			 						p0085.y	= p0076.y;					//63
			p0027.x	= p0004.x + fd3/2;			 				p0027.y	= p0003.y;					//31
			p0028.x	= p0027.x;			 						p0028.y	= p0027.y - fF/3;				//32
			p0029.x	= p0004.x - fd3/2;			 				p0029.y	= p0003.y;					//33
			p0030.x	= p0029.x;			 						p0030.y	= p0028.y;						//34
			// Fills p0031 from diameter fd3 and the points p0028, p0030 and p0007; it needs p0028
			// and p0030 set first, and p0031 is later used as the center of the arc p0030–p0028
			// and for p0051.y.
			calcUnit.calcUnit.GetKreisMittelpunkt(fd3, p0028, p0030, p0007, ref p0031);
			p0032.x	= p0000.x;			 						p0032.y	= p0023.y;						//41
			p0033.x	= p0000.x;			 						p0033.y	= p0026.y;						//43
			// Depends on p0021 from the first rounding call, so that call must stay above this
			// line.
			p0034.x	= p0021.x + fH1;			 					p0034.y	= p0003.y;						//51
			p0035.x	= p0000.x;			 						p0035.y	= p0034.y;						//52
			p0036.x	= p0034.x;			 						p0036.y	= p0008.y;						//54
			p0037.x	= p0000.x;			 						p0037.y	= p0036.y;						//55
			// p0038 to p0043 are the ends of the center lines: the vertical one reaches R beyond
			// p0001 and p0019, and the two horizontal ones run from -2R to +2R through p0000 and
			// p0017.
			p0038.x	= p0001.x;			 						p0038.y	= p0001.y - fR;					//90
			p0039.x	= p0019.x;			 						p0039.y	= p0019.y + fR;					//91
			p0040.x	= p0000.x - 2 * fR;			 					p0040.y	= p0000.y;						//92
			p0041.x	= p0000.x + 2 * fR;			 					p0041.y	= p0000.y;						//93
			p0042.x	= p0040.x;			 						p0042.y	= p0017.y;						//94
			p0043.x	= p0041.x;			 						p0043.y	= p0042.y;						//95
			// Points 101 to 117 serve only the non-front view; their x positions come from fSG
			// (0.8*SG wide at p0048/p0056, full SG at p0053) and their heights from fd3 around
			// p0000 and p0018.
			p0048.x	= p0000.x - 0.8 * fSG/2;			 						p0048.y	= p0000.y + fF;					//101
			p0057.x	= p0048.x;			 						p0057.y	= p0000.y - fR;					//110
			p0056.x	= p0057.x + 0.8 * fSG;			 			p0056.y	= p0057.y;						//109 Breite (SG) 
			p0049.x	= p0000.x + fd3/2;			 					p0049.y	= p0048.y;						//102
			p0050.x	= p0049.x;			 						p0050.y	= p0049.y - fF/3;				//103 
			p0051.x	= p0056.x;			 						p0051.y	= p0031.y - fd3 ;				//104
			p0052.x	= p0051.x;			 						p0052.y	= p0000.y + 1.1*fd3/2;				//105
			p0053.x	= p0000.x + fSG/2;			 					p0053.y	= p0000.y + fd3/2;					//106
			p0054.x	= p0053.x;			 						p0054.y	= p0053.y - fd3 ;				//107 
			p0055.x	= p0052.x;			 						p0055.y	= p0052.y-1.1 * fd3;					//108
			p0058.x	= p0048.x;			 						p0058.y	= p0016.y;				//111
			p0059.x	= p0058.x;			 						p0059.y	= p0019.y;				//112
			p0060.x	= p0056.x;			 						p0060.y	= p0059.y;						//113
			p0061.x	= p0052.x;			 						p0061.y	= p0018.y + 1.1*fd3/2;				//114
			p0062.x	= p0053.x;			 						p0062.y	= p0018.y + fd3/2;					//115
			p0063.x	= p0062.x;			 						p0063.y	= p0062.y - fd3 ;				//116 
			p0064.x	= p0061.x;			 						p0064.y	= p0061.y-1.1 * fd3;					//117
			// Sets the part-line layer before the outline shared by both views; the last argument
			// of each mirrored call is the axis x = p0000.x.
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			AddMirrorXLine(	p0004,		p0021,	p0000.x);
			// Arc around the fillet center p0023 from p0022 to p0021, joining the straight pieces
			// drawn before and after it.
			AddMirrorXArcCenter2Points(p0023, p0022, p0021, p0000.x);
			AddMirrorXLine(	p0022,		p0024,	p0000.x);
			AddMirrorXArcCenter2Points(p0026, p0025, p0024, p0000.x);
			AddMirrorXLine(	p0025,		p0007,	p0000.x);
			// Lines from each fillet center to the axis, and from p0021 and p0025 out to p0034 and
			// p0036 and back to the axis.
			AddMirrorXLine(	p0023,		p0032,	p0000.x);
			AddMirrorXLine(	p0026,		p0033,	p0000.x);
			AddMirrorXLine(	p0021,		p0034,	p0000.x);
			AddMirrorXLine(	p0034,		p0035,	p0000.x);
			AddMirrorXLine(	p0025,		p0036,	p0000.x);
			AddMirrorXLine(	p0036,		p0037,	p0000.x);
			// Reference point for all mark labels, halfway between p0000 and y = 0.
			p0046.x	= p0000.x;			 						p0046.y	= p0000.y + fE/2;
			AddMarkPoint(p0046, p0000, "pBasis");
			AddMarkPoint(p0046, p0001, "p0");
			AddMarkPoint(p0046, p0002, "p1");
			AddMarkPoint(p0046, p0003, "p2");
			AddMarkPoint(p0046, p0004, "p3");
			AddMarkPoint(p0046, p0005, "p4");
			AddMarkPoint(p0046, p0006, "p5");
			AddMarkPoint(p0046, p0007, "p6");
			AddMarkPoint(p0046, p0008, "p7");
			AddMarkPoint(p0046, p0009, "p8");
			AddMarkPoint(p0046, p0010, "p9");
			AddMarkPoint(p0046, p0011, "p10");
			AddMarkPoint(p0046, p0012, "p11");
			AddMarkPoint(p0046, p0013, "p12");
			AddMarkPoint(p0046, p0014, "p13");
			AddMarkPoint(p0046, p0015, "p14");
			AddMarkPoint(p0046, p0016, "p15");
			AddMarkPoint(p0046, p0019, "p18");
			AddMarkPoint(p0046, p0020, "p19");
			AddMarkPoint(p0046, p0021, "p4_34");
			AddMarkPoint(p0046, p0022, "p4_54");
			AddMarkPoint(p0046, p0023, "p4M");
			AddMarkPoint(p0046, p0024, "p5_45");
			AddMarkPoint(p0046, p0025, "p5_65");
			AddMarkPoint(p0046, p0026, "p5M");
			AddMarkPoint(p0046, p0027, "p31");
			AddMarkPoint(p0046, p0028, "p32");
			AddMarkPoint(p0046, p0029, "p33");
			AddMarkPoint(p0046, p0030, "p34");
			AddMarkPoint(p0046, p0031, "pm_F");
			AddMarkPoint(p0046, p0032, "p41");
			AddMarkPoint(p0046, p0033, "p43");
			AddMarkPoint(p0046, p0034, "p51");
			AddMarkPoint(p0046, p0035, "p52");
			AddMarkPoint(p0046, p0036, "p54");
			AddMarkPoint(p0046, p0037, "p55");
			AddMarkPoint(p0046, p0038, "p90");
			AddMarkPoint(p0046, p0039, "p91");
			AddMarkPoint(p0046, p0040, "p92");
			AddMarkPoint(p0046, p0041, "p93");
			AddMarkPoint(p0046, p0042, "p94");
			AddMarkPoint(p0046, p0043, "p95");
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			// The front view draws the rounded ends, the circles and the two rectangles; any other
			// view draws the outline built from the SG-based points. Labels for points used by
			// only one view are added inside that view's branch.
			if (viewMode == Views.Front)
			{	AddMirrorXArcCenter2Points(p0000, p0002, p0001, p0000.x);
				AddMirrorXLine(p0002, p0003, p0000.x);
				// Two circles at the base center, one of diameter d3 and one 1.1 times larger; the
				// same pair is drawn again at p0018.
				AddCircle(	p0000,	fd3/2);
				AddCircle(	p0000,	fd3*1.1/2);
				AddMirrorXCircle(p0020, 	fd5/2, 	p0000.x);
				AddMirrorXLine(	p0027,		p0028,	p0000.x);
				// This arc and the line after it are not mirrored, because p0028 and p0030 already
				// lie on both sides of the axis at ±d3/2.
				AddArcCenter2Points(p0031, p0030, p0028);
				AddLine(			p0028,		p0030);
				AddMirrorXLine(	p0008,		p0009,	p0000.x);
				AddMirrorXLine(	p0010,		p0011,	p0000.x);
				AddMirrorXLine(	p0011,		p0012,	p0000.x);
				AddMirrorXLine(	p0013,		p0014,	p0000.x);
				AddMirrorXLine(	p0015,		p0016,	p0000.x);
				AddMirrorXLine(	p0014,		p0017,	p0000.x);
				AddMirrorXArcCenter2Points(p0018, p0019, p0017, p0000.x);
				AddCircle(p0018, 	fd3/2);
				AddCircle(p0018, 	fd3*1.1/2);
				AddCircle(p0068, 	fd5/2);
				// The rectangles are added without mirroring, so they appear only once, placed in
				// absolute x from -15 up to the capped right edge.
				AddLine(	p0069,		p0070);
				AddLine(	p0070,		p0071);
				AddLine(	p0071,		p0072);
				AddLine(	p0072,		p0069);
				AddLine(	p0073,		p0074);
				AddLine(	p0075,		p0076);
				AddLine(	p0076,		p0077);
				AddLine(	p0077,		p0078);
				AddLine(	p0078,		p0075);
				AddLine(	p0082,		p0083);
				AddLine(	p0084,		p0085);
				AddMarkPoint(p0046, p0017, "p16");
				AddMarkPoint(p0046, p0018, "p17");
				AddMarkPoint(p0046, p0068, "p20");
				AddMarkPoint(p0046, p0069, "p21");
				AddMarkPoint(p0046, p0070, "p22");
				AddMarkPoint(p0046, p0071, "p23");
				AddMarkPoint(p0046, p0072, "p24");
				AddMarkPoint(p0046, p0073, "p25");
				AddMarkPoint(p0046, p0074, "p26");
				AddMarkPoint(p0046, p0075, "p27");
				AddMarkPoint(p0046, p0076, "p28");
				AddMarkPoint(p0046, p0077, "p29");
				AddMarkPoint(p0046, p0078, "p30");
				AddMarkPoint(p0046, p0082, "p60");
				AddMarkPoint(p0046, p0083, "p61");
				AddMarkPoint(p0046, p0084, "p62");
				AddMarkPoint(p0046, p0085, "p63");
			}
			else
			{	AddLine(p0057, p0056);
				// Side outline: each segment is mirrored about the axis, while the top and bottom
				// edges (p0059–p0060 and the line before) span both sides and are added once.
				AddMirrorXLine(	p0048,		p0057,	p0000.x);
				AddMirrorXLine(	p0049,		p0050,	p0000.x);
				AddMirrorXLine(	p0050,		p0051,	p0000.x);
				AddMirrorXLine(	p0052,		p0053,	p0000.x);
				AddMirrorXLine(	p0053,		p0054,	p0000.x);
				AddMirrorXLine(	p0054,		p0055,	p0000.x);
				AddMirrorXLine(	p0008,		p0009,	p0000.x);
				AddMirrorXLine(	p0010,		p0011,	p0000.x);
				AddMirrorXLine(	p0011,		p0012,	p0000.x);
				AddMirrorXLine(	p0013,		p0014,	p0000.x);
				AddMirrorXLine(	p0014,		p0015,	p0000.x);
				AddMirrorXLine(	p0015,		p0016,	p0000.x);
				// Closes the top of the side view between x = -0.4*SG and +0.4*SG at the height of
				// p0019.
				AddLine(		p0059	,p0060);
				AddMirrorXLine(	p0058	,p0059	,p0000.x);
				AddMirrorXLine(	p0061,		p0062,	p0000.x);
				AddMirrorXLine(	p0062,		p0063,	p0000.x);
				AddMirrorXLine(	p0063,		p0064,	p0000.x);
				p0046.x	= p0000.x;			 						p0046.y	= p0000.y + fE/2;
				AddMarkPoint(p0046, p0048, "p101");
				AddMarkPoint(p0046, p0049, "p102");
				AddMarkPoint(p0046, p0050, "p103");
				AddMarkPoint(p0046, p0051, "p104");
				AddMarkPoint(p0046, p0052, "p105");
				AddMarkPoint(p0046, p0053, "p106");
				AddMarkPoint(p0046, p0054, "p107");
				AddMarkPoint(p0046, p0055, "p108");
				AddMarkPoint(p0046, p0056, "p109");
				AddMarkPoint(p0046, p0057, "p110");
				AddMarkPoint(p0046, p0058, "p111");
				AddMarkPoint(p0046, p0059, "p112");
				AddMarkPoint(p0046, p0060, "p113");
				AddMarkPoint(p0046, p0061, "p114");
				AddMarkPoint(p0046, p0062, "p115");
				AddMarkPoint(p0046, p0063, "p116");
				AddMarkPoint(p0046, p0064, "p117");
			}
			//	--- Mittellinie
			SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
			// Center lines are drawn last on their own layer: one vertical through the axis and
			// two horizontal ones through p0000 and p0017.
			AddLine(p0038, p0039);
			AddLine(p0040, p0041);
			AddLine(p0042, p0043);
		}
		#endregion privateMethods
		//------------------------

		//++++++++++++++++++++++++
		#region publicProperties
		/// <summary>
		/// H
		/// </summary>
		public Double H { get { return fH;}}
		/// <summary>
		/// A
		/// </summary>
		public Double A { get { return fA;}}
		/// <summary>
		/// R1
		/// </summary>
		public Double R1 { get { return fR1;}}
		/// <summary>
		/// R
		/// </summary>
		public Double R { get { return fR;}}
		/// <summary>
		/// F
		/// </summary>
		public Double F { get { return fF;}}
		/// <summary>
		/// C
		/// </summary>
		public Double C { get { return fC;}}
		/// <summary>
		/// W
		/// </summary>
		public Double W { get { return fW;}}
		/// <summary>
		/// G1
		/// </summary>
		public Double G1 { get { return fG1;}}
		/// <summary>
		/// d3
		/// </summary>
		public Double d3 { get { return fd3;}}
		/// <summary>
		/// D1
		/// </summary>
		public Double D1 { get { return fD1;}}
		/// <summary>
		/// D2
		/// </summary>
		public Double D2 { get { return fD2;}}
		/// <summary>
		/// G
		/// </summary>
		public Double G { get { return fG;}}
		/// <summary>
		/// G2
		/// </summary>
		public Double G2 { get { return fG2;}}
		/// <summary>
		/// Sg
		/// </summary>
		public Double SG { get { return fSG;}}
		/// <summary>
		/// D4
		/// </summary>
		public Double D4 { get { return fD4;}}
		/// <summary>
		/// d5
		/// </summary>
		public Double d5 { get { return fd5;}}
		/// <summary>
		/// H1
		/// </summary>
		public Double H1 { get { return fH1;}}
		#endregion publicProperties
		//----------------------------

		/// <summary>
		/// Creator
		/// </summary>
		public new class Creator: PartCreatorBase, IPartCreatorFromType
		{	//check if this factory is responsible for the given TypeNo
			/// <summary>
			/// Accepts numbers of at least six characters that start with "20" and whose fourth
			/// character is not '9'; the hinge head creator above accepts exactly the '9' case, so
			/// "200012" comes here and "200912" goes there.
			/// </summary>
			public override bool IsResponsibleFor(string PartNo)
			{	return (PartNo.Length >= 6 && PartNo.StartsWith("20") && 
					PartNo[3] != '9') ;
			}			//create Part depending on PartNo
			/// <summary>
			/// Returns null rather than throwing when the type number is not handled, so a caller
			/// can try the next creator.
			/// </summary>
			public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{	if (!IsResponsibleFor(Parameter.TypeNo))
					return null;
				// The constructor is private, so this nested creator is the way outside code
				// obtains an instance.
				return new TTyp20gfs(PartFactory, Parameter);
			}
		}
	} // class TTyp20gfs
} // _______________________________________________________________________________________________________________________

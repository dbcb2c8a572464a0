//depends on uPart.TPart, uGelenkkopf.TGelenkkopf
using System;
using Draw2D;
using Interface2D;
using uGelenkkopf;
using uIntTyp209;
using uPartInterfaces;

namespace uTyp209
{	// ______________________________________________________________________________________________________________________
	/// <summary>
	/// Scharniergelenk-Kopf DIN 444
	/// </summary>
	public class TTyp209: uPart.TPart, IDraw, IPart, IDebug, ITyp209
	{	//++++++++++++++++++++
		#region privateVariable
		private double fL;
		private double fD;
		private double fd3;
		private double fL_min;
		private double fL_max;
		private double fH1;
		private double fB1;
		private double fB2;
		private double fSG;
		private double fD2;
		private double fD1;
		private double fL1;
		private double fL2;
		private double fS;
		private double fD4;
		private double fL4;
		#endregion privateVariable
		//------------------------
		//++++++++++++++++++++++++
		#region privateMethods
		//Constructor
		private TTyp209(IPartFactory PartFactory, ICreateParameter Parameter): base(PartFactory, Parameter) {}
		protected override string TableName { get { return "Typ209"; } }
		/// <summary>
		/// L comes from Parameter1 rather than from the table, and is copied into fE.
		/// </summary>
		protected override void MapDimsToProperties()
		{	//create class properties from dimensions data table
			fTypeNo=Dims["Typ"].AsString;
			fL=Parameter1;
			fE=fL;
			fD=Dims['D'].AsFloat;
			fd3=Dims["d3"].AsFloat;
			fL_min=Dims["L_min"].AsFloat;
			fL_max=Dims["L_max"].AsFloat;
			fH1=Dims["H1"].AsFloat;
			fB1=Dims["B1"].AsFloat;
			fB2=Dims["B2"].AsFloat;
			fSG=Dims["SG"].AsFloat;
			fD2=Dims["D2"].AsFloat;
			fD1=Dims["D1"].AsFloat;
			fL1=Dims["L1"].AsFloat;
			fL2=Dims["L2"].AsFloat;
			fS=Dims['S'].AsFloat;
			fD4=Dims["D4"].AsFloat;
			fL4=Dims["L4"].AsFloat;
		}
		protected override void GenerateElements()
		{	//generate elements which build the part
			base.GenerateElements();
			// Indices run from 0 to 22. The mark loop labels every entry, so adding a point means
			// raising this count.
			System.Collections.Generic.List<uTypes.Point2D> p = CreatePoints(23);
			p[0].x = 0;						p[0].y = 0;				// p[0]	basepoint, bottom center
			p[1].x = fD2/2;					p[1].y = 0;				// p[1]
			p[2].x = p[1].x;				p[2].y = fL1;			// p[2]	right: L1
			p[3].x = 0;						p[3].y = p[2].y;		// p[3]	
			p[4].x = fD/2;					p[4].y = p[3].y;		// p[4]	p4.x = fD/2
			// Works back from the total length L so that the centre p[14].y comes out at L - H1.
			// Example: L = 80, H1 = 10, L2 = 15, L4 = 5 gives p[5].y = 50, p[8].y = 55 and p[13].y
			// = p[14].y = 70.
			p[5].x = p[4].x;				p[5].y = fL - fH1 - fL2 - fL4;	// p[5]	right: L - H1 - L2 - L4
			p[6].x = 0;						p[6].y = p[5].y;		// p[6]	
			p[7].x = fD4/2;					p[7].y = p[6].y;		// p[7]
			p[8].x = p[7].x;				p[8].y = p[7].y + fL4;	// p[8]
			p[9].x = 0;						p[9].y = p[8].y;		// p[9]	center at x=0
			// Half of S times 0.57735; S = 17 gives about 4.91.
			p[10].x = 0.57735 * fS/2;		p[10].y = p[9].y;		// p[10]right: S
			p[11].x = p[10].x;				p[11].y = p[6].y;		// p[11]right: S
			p[12].x = fD1/2;				p[12].y = p[10].y;		// p[12]
			p[13].x = p[12].x;				p[13].y = p[12].y + fL2;// p[13]
			p[14].x = 0;					p[14].y = p[13].y;		// p[14]center at x = 0, Scharnier-Mitte, Drehpunkt
			p[19].x = p[6].x;				p[19].y = p[6].y - fL1;	// p[19]
			p[20].x = p[5].x;				p[20].y = p[19].y;		// p[20]
			p[21].x = p[2].x;				p[21].y = p[19].y;		// p[21]
			p[22].x = p[21].x;				p[22].y = p[6].y;		// p[22]
			p[15].x = p[0].x;				p[15].y = p[0].y - 20;	// p[15]
			p[16].x = p[14].x;				p[16].y = p[14].y + fH1 + fB1/2 + 20;// p[16]
			// The horizontal centre line lies at p[14].y + H1, which equals L. It extends 20 past
			// half of B1 in the front view and past half of SG otherwise.
			p[17].y =  p[14].y + fH1;		p[18].y = p[17].y;		// p[17], p[18]
			if (viewMode == Views.Front)
			{	p[18].x = p[14].x + fB1/2 + 20;
				p[17].x = p[14].x - fB1/2 - 20;
			}
			else
			{	p[18].x = p[14].x + fSG/2 + 20;
				p[17].x = p[14].x - fSG/2 - 20;
			}
			//	--- Aussenkontur rechts
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			AddMirrorXLine(	p[ 0],	p[ 1],	p[0].x);
			AddMirrorXLine(	p[ 1],	p[ 2],	p[0].x);
			AddMirrorXLine(	p[ 2],	p[ 3],	p[0].x);
			AddMirrorXLine(	p[ 4],	p[20],	p[0].x);
			// Exactly one of the two lines from p[6] is drawn: to p[22] (x = D2/2) when D4/2 is
			// smaller, otherwise to p[7].
			if (p[7].x < p[22].x)
				AddMirrorXLine(	p[ 6],	p[22],	p[0].x);
			AddMirrorXLine(	p[19],	p[21],	p[0].x);
			AddMirrorXLine(	p[21],	p[22],	p[0].x);
			if (p[7].x >= p[22].x)
				AddMirrorXLine(	p[ 6],	p[ 7],	p[0].x);
			AddMirrorXLine(	p[ 7],	p[ 8],	p[0].x);
			AddMirrorXLine(	p[ 8],	p[ 9],	p[0].x);
			AddMirrorXLine(	p[10],	p[11],	p[0].x);
			AddMirrorXLine(	p[12],	p[13],	p[0].x);
			// The hinge head is a separate part centred at p[14] and is added as its own element,
			// not as lines of this part.
			IGelenkkopf HingeHead_A = uGelenkkopf.TGelenkkopf.Create(viewMode,
				p[14], 0, fB1, fB2, fH1, fd3, fSG);
			fElements.Add((IDraw)HingeHead_A);
			//	--- Mittellinie
			SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
			AddLine(p[15], p[16]);
			AddLine(p[17], p[18]);
			// Every point is marked relative to p[22], including p[15] to p[18], which serve only
			// the centre lines.
			for (int I = 0; I < p.Count; I++)
			{	AddMarkPoint(p[22], p[I], "p" + I);
			}
		}
		#endregion privateMethods
		//------------------------

		//++++++++++++++++++++++++
		#region publicProperties
		/// <summary>
		/// L
		/// </summary>
		public Double L { get { return fL;}}
		/// <summary>
		/// D
		/// </summary>
		public Double D { get { return fD;}}
		/// <summary>
		/// d3
		/// </summary>
		public Double d3 { get { return fd3;}}
		/// <summary>
		/// L_min
		/// </summary>
		public Double L_min { get { return fL_min;}}
		/// <summary>
		/// L_max
		/// </summary>
		public Double L_max { get { return fL_max;}}
		/// <summary>
		/// H1
		/// </summary>
		public Double H1 { get { return fH1;}}
		/// <summary>
		/// B1
		/// </summary>
		public Double B1 { get { return fB1;}}
		/// <summary>
		/// B2
		/// </summary>
		public Double B2 { get { return fB2;}}
		/// <summary>
		/// SG
		/// </summary>
		public Double SG { get { return fSG;}}
		/// <summary>
		/// D2
		/// </summary>
		public Double D2 { get { return fD2;}}
		/// <summary>
		/// D1
		/// </summary>
		public Double D1 { get { return fD1;}}
		/// <summary>
		/// L1
		/// </summary>
		public Double L1 { get { return fL1;}}
		/// <summary>
		/// L2
		/// </summary>
		public Double L2 { get { return fL2;}}
		/// <summary>
		/// S
		/// </summary>
		public Double S { get { return fS;}}
		/// <summary>
		/// D4
		/// </summary>
		public Double D4 { get { return fD4;}}
		/// <summary>
		/// L4
		/// </summary>
		public Double L4 { get { return fL4;}}
		#endregion publicProperties
		//----------------------------

		/// <summary>
		/// Creator
		/// </summary>
		public new class Creator: PartCreatorBase, IPartCreatorFromType
		{	//check if this factory is responsible for the given TypeNo
			/// <summary>
			/// Counterpart of TTyp20gfs.Creator: takes only numbers whose fourth character is '9'.
			/// </summary>
			public override bool IsResponsibleFor(string PartNo)
			{	return (PartNo.Length >= 6 && PartNo.StartsWith("20") && 
					PartNo[3] == '9') ;
			}			//create Part depending on PartNo
			public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
			{	if (!IsResponsibleFor(Parameter.TypeNo))
					return null;
				return new TTyp209(PartFactory, Parameter);
			}
		}
	} // class TTyp209
} // _______________________________________________________________________________________________________________________

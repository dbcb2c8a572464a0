/*
 * Draws one part from its TYP191 row: MapDimsToProperties copies the row's dimensions into fields
 * and sets the coupled E and BlockPos values, then GenerateElements creates a hanger child part of
 * type "ConstantHanger" plus geo_typ. It moves that child once the child's own t1 and h are known,
 * and adds outlines, mark points and a vertical centre line around the origin. The outline below
 * the child differs between the Front view and the other views. Setting BlockPos or E_Dyn
 * recomputes the other value and redraws, and the nested Creator picks part numbers by their
 * characters.
 */
using System;
using System.Windows;
using uTypes;
using Interface2D;
using Draw2D;
using uPartInterfaces;

using uIntTyp19 ;
using uIntConstantHangerLP ;

namespace uTyp19
{
	/// <summary>
	/// Beschreibung für TTyp19.
	/// </summary>
	public class TTyp19 : uPart.TPart, Draw2D.IDraw, uPartInterfaces.IPart, Draw2D.IDebug , ITyp19 , uPartInterfaces.IPart_Dyn_E_Dim_BlockPos 
	{
		#region Fields
		protected double fU;
		protected double fU1;
		protected double fU2;
		protected double fX_KS;
		protected double fPt;
		protected double fPt1;
		protected double fD1;
		protected double fD2_KS;
		protected double fD3_KS;
		protected double ft3;
		protected double fZ3;
		protected double fBlockPos;
		/// <summary>
		/// E as read from the table; both InternalSet methods keep fE equal to fE_Block0 minus
		/// fBlockPos.
		/// </summary>
		protected double fE_Block0;
		#endregion
		// ------------------  constructor   ---------------------
		private   TTyp19 (Draw2D.IPartFactory PartFactory ,Draw2D.ICreateParameter Parameter  )
			:base (PartFactory,Parameter){
		}
		//  *****************************   protected Methoden
		protected override string TableName
		{
			get { return "TYP191" ; }
		}

		//------------  Properties ---------------
		public string geo_typ {	get{ return fgeo_typ; } }
		public double U               { get { return fU; } }
		public double U1              { get { return fU1; } }
		public double U2              { get { return fU2; } }
		public double X_KS            { get { return fX_KS; } }
		public double Pt              { get { return fPt; } }
		public double Pt1             { get { return fPt1; } }
		public double D1              { get { return fD1; } }
		public double D2_KS           { get { return fD2_KS; } }
		public double D3_KS           { get { return fD3_KS; } }
		public double t3               { get { return ft3; } }
		public double Z3               { get { return fZ3; } }

		// -----------   mapping  -------------
		protected override void MapDimsToProperties()
		{
			fTypeNo          = Dims["Type"].AsString;
			fgeo_typ         = Dims["Type"].AsString    ;
			// Must come before the next line: InternalSetBlockPos derives fE from fE_Block0, so in
			// the other order fE would come from the previous mapping's value (0 the first time).
			fE_Block0        = Dims['E'].AsFloat ;
			InternalSetBlockPos(Parameter1 ) ;

			fU              = Dims['U'].AsFloat;
			fU1             = Dims["U1"].AsFloat;
			fU2             = Dims["U2"].AsFloat;
			fX_KS           = Dims["X_KS"].AsFloat;
			fPt             = Dims["Pt"].AsFloat;
			fPt1            = Dims["Pt1"].AsFloat;
			fD1             = Dims["D1"].AsFloat;
			fD2_KS          = Dims["D2_KS"].AsFloat;
			fD3_KS          = Dims["D3_KS"].AsFloat;
			ft3             = Dims["t3"].AsFloat;
			fZ3             = Dims["Z3"].AsFloat;
		}
		protected override void GenerateElements ()
		{
			base.GenerateElements ();
			Point2D G1       = new Point2D();
			Point2D P1       = new Point2D();
			Point2D P2       = new Point2D();
			Point2D P3       = new Point2D();
			Point2D P4   = new Point2D();
			Point2D P5  = new Point2D();
			Point2D P6   = new Point2D();
			Point2D P7   = new Point2D();
			Point2D P8   = new Point2D();
			Point2D P9   = new Point2D();
			Point2D P10  = new Point2D();
			double Hoehe =0;
			Point2D P11  = new Point2D();
			Point2D P12  = new Point2D();
			Point2D P12a  = new Point2D();
			Point2D P12b  = new Point2D();
			Point2D P13  = new Point2D();
			Point2D P14  = new Point2D();
			Point2D Pa  = new Point2D();
			Point2D Pb  = new Point2D();
			Point2D Pc  = new Point2D();
			Point2D Pd  = new Point2D();
			Point2D Pe  = new Point2D();

  			
			G1.x = 0.0;
			G1.y = 0.0 ; // immer 0


			P1.x = G1.x;
			P1.y = G1.y;
			//----------------   Konstantlasthänger ------------------------------------------
			string KLD_Type = "ConstantHanger" + fgeo_typ ;

			// Created at the origin first because its t1 and h are needed to place it; it gets
			// fBlockPos as Parameter1 and this part's type number as Parent, and the cast throws
			// InvalidCastException for a part without IConstantHangerLP.
			uIntConstantHangerLP.IConstantHangerLP KLD = (uIntConstantHangerLP.IConstantHangerLP) 
				fPartFactory.CreatePart(new CreateParameter(){TypeNo=KLD_Type, View=viewMode,
				Position=P1,Parameter1=fBlockPos,Parent=fTypeNo});

			fElements.Add((IDraw)KLD);	   

			// With E = 400, U = 20, KLD.t1 = 10 and KLD.h = 150 the base lands at -400 + 20 + 10 +
			// 150 = -220; P1 is assigned back to Position after the change.
			P1.y = G1.y - E + U + KLD.t1 +KLD.h;
			KLD.Position = P1;
				 
			// --------------------- Markierungen Anbauteile ----------
			AddMarkPoint (Pa , G1 , "pTop" );
			AddMarkPoint (Pa , P1  , "pBasis" );
			// ---------------------- ETD01   Sitzklemme -----------------------------------
			SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);
			// A block ±D3_KS/2 wide from y = 0 to -t3, then an edge at x = D2_KS/2 between -t3 and
			// P1.y + Pt + Pt1, mirrored about G1.x, and a D1-wide block from there to P1.y + Pt.
			P12.x = G1.x - D3_KS / 2;
			P12.y = G1.y ;;
			P13.x = G1.x + D3_KS / 2;
			P13.y = P12.y - t3 ;
			P14.x = G1.x + D2_KS / 2;
			P14.y = P13.y ;
			P11.x = P14.x;
			P11.y = P1.y + Pt + Pt1 ;
			P12a.x = G1.x - D1 /2 ;
			P12a.y = P11.y;  
			P12b.x = G1.x + D1 /2 ;
			P12b.y = P1.y + Pt ;  


			AddRectAngle (P12 , P13);
			AddMirrorXLine(P14,P11,G1.x );
			AddRectAngle (P12a , P12b);
			AddMarkPoint (Pa , P12, "p321");
			AddMarkPoint (Pa , P13, "p322");
			AddMarkPoint (Pa , P14, "p323");
			AddMarkPoint (Pa , P11, "p324");
			AddMarkPoint (Pa , P12a, "p325");
			AddMarkPoint (Pa , P12b, "p326");
			//-----------------------    Schraubverbindung
			if (viewMode == Interface2D.Views.Front) // Katalog-Ansicht
			{
				// Front view: an outline X_KS wide from -E to -E + U, drawn as three lines
				// mirrored about P1.x; X_KS = 60, U = 20 and E = 400 give P2 (0, -380), P3 (30,
				// -380), P4 (30, -400) and P5 (0, -400).
				P2.x = P1.x;
				P2.y = -E + U;
				P3.y = P2.y  ;
				P3.x =  P2.x + X_KS / 2 ;
				P4.x = P3.x ;
				P4.y = P3.y - U ;
				P5.y = P4.y ;
				P5.x = P2.x ;

        

				P6.y = P2.y ;
				// P2.x - P3.x equals -X_KS/2 (-30 here), so P6 and P4 hand Clip the full rectangle
				// before these lines are added.
				P6.x = P2.x - P3.x ; 

				fElements.Clip(P6 , P4 , LineTypes.FOR_PARTLINES);

				AddMirrorXLine(P2, P3,P1.x );
				AddMirrorXLine(P3, P4,P1.x );
				AddMirrorXLine(P4, P5,P1.x);

				// ------------------------  Spannschloß  33 -----------------------
				P9.x = P1.x - Z3/2;   
				P9.y = P1.y + Pt;   
				P10.x = P1.x + Z3/2;   
				P10.y = P1.y + 0 ;   
				AddRectAngle (P9 , P10 );  // spannschloss
				AddMarkPoint (Pa , P2, "p300");
				AddMarkPoint (Pa , P3, "p301");
				AddMarkPoint (Pa , P4, "p302");
				AddMarkPoint (Pa , P5, "p303");
				AddMarkPoint (Pa , P6, "p304");
				AddMarkPoint (Pa , P9, "p327");
				AddMarkPoint (Pa , P10, "p328");
			}
			else
			{
				// Other views: outer face at x = U1/2, inner face at U1/2 - U2; U1 = 100, U2 = 30,
				// U = 20 and E = 400 give P2 (20, -380), P3 (50, -380), P4 (50, -400) and P5 (20,
				// -400).
				P2.x = P1.x + U1 / 2 - U2;
				P2.y = -E + U;
				P3.y = P2.y  ;
				P3.x =  P1.x + U1 / 2 ;
				P4.x = P3.x ;
				P4.y = P3.y - U ;
				P5.y = P4.y ;
				P5.x =  P2.x ;


				// A second outline offset inward by t3 (5 here): P6 (20, -385), P7 (45, -385), P8
				// (45, -395), P9 (20, -395); the lines P2–P6 and P5–P9 close the ends, leaving
				// walls t3 thick.
				Hoehe = ft3;
				P6.y = P2.y - Hoehe;
				P6.x = P2.x ; 
				P7.y = P3.y;
				P7.x = P3.x - Hoehe;
				P7.y = P7.y - Hoehe;
				P8.y = P4.y;
				P8.x = P4.x - Hoehe; 
				P8.y = P8.y + Hoehe; 
				P9.x = P5.x;
				P9.y = P8.y;
 

				AddMirrorXLine(P2, P3,P1.x );
				AddMirrorXLine(P3, P4,P1.x );
				AddMirrorXLine(P4, P5,P1.x);

			    

				AddMirrorXLine(P6, P7,P1.x);
				AddMirrorXLine(P7, P8,P1.x);
				AddMirrorXLine(P8, P9,P1.x);

				AddMirrorXLine(P2, P6,P1.x);
				AddMirrorXLine(P5, P9,P1.x);


						//------------------    Spannschloß  33 -----------------------
				Pd.x = P1.x - KLD.B_G/2;   
				Pd.y = P1.y + Pt;   
				Pe.x = P1.x + KLD.B_G/2;   
				Pe.y = P1.y + 0 ;   
				AddRectAngle (Pd , Pe );  // spannschloss

				AddMarkPoint (Pa , P2, "p300");
				AddMarkPoint (Pa , P3, "p301");
				AddMarkPoint (Pa , P4, "p302");
				AddMarkPoint (Pa , P5, "p303");
				AddMarkPoint (Pa , P6, "p310");
				AddMarkPoint (Pa , P7, "p311");
				AddMarkPoint (Pa , P8, "p312");
				AddMarkPoint (Pa , P9, "p313");
				AddMarkPoint (Pa , Pd, "p327");
				AddMarkPoint (Pa , Pe, "p328");

			}
			// ---------------------    Mittellinien oben/unten ------------------
			Pb.x = G1.x  ;
			Pb.y = G1.y +20;
			Pc.x = G1.x  ;   
			Pc.y = G1.y - E - 20;
			SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);
			AddLine(Pb,Pc);
			AddMarkPoint (Pa , Pb, "pC3");
			AddMarkPoint (Pa , Pc, "pC4");
		} 
		#region IPart_Dyn_E_BlockPos Members
		public double BlockPos
		{
			get { return fBlockPos; }
			// Both setters update fE and fBlockPos before redrawing, so GenerateElements and the
			// hanger child see the new values.
			set {  	InternalSetBlockPos ( value  ) ; GenerateElements () ;}
		}
		public double E_Dyn
		{
			get { return E; }
			set {   	InternalSetE ( value  ) ; GenerateElements () ;}
		}
		protected void InternalSetBlockPos (double v )
		{
			fBlockPos = v ;
			// fE_Block0 = 400 and v = 30 give fE = 370; InternalSetE below is the inverse.
			fE = fE_Block0 -   v ;   
		}
		protected void InternalSetE (double v )
		{
			fE = v ;   
			fBlockPos =  fE_Block0 - fE  ;   
		}
		#endregion


		//---------------------------------------------------------
		public class  Creator:Draw2D.PartCreatorBase
			, Draw2D.IPartCreatorFromType 
		{
			/// <summary>
			/// Needs at least six characters starting with "19", a fifth character of 1, 2, 5 or 6
			/// and a sixth of 7; the third and fourth are not checked. "190017" passes, "190037"
			/// belongs to TTyp19G's creator, and a null PartNo throws NullReferenceException.
			/// </summary>
			public override bool IsResponsibleFor(string PartNo)
			{
				//--------------------------   Teile Prüfung
				if (PartNo.Length <6) {return false ;} 
				if (PartNo.StartsWith( "19") )
				{ 
					if ( PartNo[4]== '1'  || PartNo[4] == '2' || PartNo[4]== '5'  || PartNo[4] == '6' )
					{
						if (PartNo[5] == '7' ) {return true;}
					}
				}
				return false;
			}
			public uPartInterfaces.IPart Create(Draw2D.IPartFactory  PartFactory ,Draw2D.ICreateParameter Parameter )
			{
				// Returns null for type numbers it does not accept; the private constructor is
				// reachable only from the class and this nested creator.
				if (!IsResponsibleFor(Parameter.TypeNo) )
					return null;
				return new TTyp19(PartFactory ,Parameter);
			}

		}
	}
}

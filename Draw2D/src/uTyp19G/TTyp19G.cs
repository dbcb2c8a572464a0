/*
 * Draws a composite part from its TYP193 row: MapDimsToProperties copies the dimensions and sets
 * the coupled E and BlockPos values, and GenerateElements then asks the part factory for three
 * more parts. A hanger child of type "ConstantHanger" plus Referenz and a nut from CreateNutByOD
 * are repositioned and added to fElements. A part created with Referenz as its type number
 * supplies the D2_KS, Pt, Pt1, D1 and Z3 values used in the drawing. Around these it draws blocks,
 * mark points, centre lines, and arcs or straight outlines depending on the view, and setting
 * BlockPos or E_Dyn keeps the two in step and redraws.
 */
using System;
using System.Windows;
using uTypes;
using Interface2D;
using Draw2D;
using uPartInterfaces;

using uIntTyp19 ;
using uIntTyp19G ;
using uIntTyp63 ;
using uIntConstantHangerLP ;


namespace uTyp19G
{
	/// <summary>
	/// Beschreibung für TTyp19G.
	/// </summary>
	public class TTyp19G    : uPart.TPart, Draw2D.IDraw, uPartInterfaces.IPart, Draw2D.IDebug , ITyp19G,
		uPartInterfaces.IPart_Dyn_E_Dim_BlockPos 
	{
		#region Fields

		protected double fBlockPos  ;
		/// <summary>
		/// E as read from the table; both InternalSet methods keep fE equal to fE_Block0 minus
		/// fBlockPos.
		/// </summary>
		protected double fE_Block0  ;
		// ---  allgemeine Data
		protected string fReferenz  ;

		protected double fA   		;
		protected double fB   		;
		protected double ft   		;
		protected double fU   		;
		protected double fC   		;
		protected double fR   		;
		protected double fs   		;
		protected double fSG  		;
		protected double fd1  		;
		protected double fM   		;
		protected double fN   		;
		protected double fGew 		;
		protected double fJ        ;

		// ---  allgemeine Data

		protected double fSG4 			   ;
		protected double fGew_gelenk 	   ;
		protected double fSW  			   ;
		protected double fDAS 			   ;
		protected double fEF  			   ;
		protected double fD4  			   ;
		protected double fV   			   ;
		protected double fJ2  			   ;
		protected double fJ3 			   ;
		protected double fRO  			   ;
		protected double fB1  			   ;
		protected double fd3 			   ;
       
		#endregion

		//------------  Constructor   ---------------
		private   TTyp19G (Draw2D.IPartFactory PartFactory ,Draw2D.ICreateParameter Parameter  )
			:base (PartFactory,Parameter){
		}
		protected override string TableName
		{
			get { return "TYP193" ; }
		}

		//------------  Properties ---------------
		public string geo_typ  	{ get { return fgeo_typ ; } }
		//--------
		public string   Referenz   	  { get { return fReferenz  ; } }
		//--------
		public double A               { get { return fA; } }
		public double B               { get { return fB; } }
		public double t               { get { return ft; } }
		public double U               { get { return fU; } }
		public double C               { get { return fC; } }
		public double R               { get { return fR; } }
		public double s               { get { return fs; } }
		public double SG              { get { return fSG; } }
		public double d1              { get { return fd1; } }
		public double M               { get { return fM; } }
		public double N               { get { return fN; } }
		public double Gew             { get { return fGew; } }
		public double J               { get { return fJ; } }
		public double SG4 		  { get { return fSG4      ; } }
		public double Gew_gelenk 	  { get { return fGew_gelenk; } }
		public double SW  			  { get { return fSW       ; } }
		public double DAS 			  { get { return fDAS      ; } }
		public double EF  			  { get { return fEF       ; } }
		public double D4  			  { get { return fD4       ; } }
		public double V   			  { get { return fV        ; } }
		public double J2  			  { get { return fJ2      ; } }
		public double J3 			  { get { return fJ3      ; } }
		public double RO  			  { get { return fRO      ; } }
		public double B1  			  { get { return fB1      ; } }
		public double d3 			  { get { return fd3      ; } }


		// -----------   mapping  -------------
		protected override void MapDimsToProperties()
		{
			fTypeNo          = Dims["Type"].AsString    ;
			// geo_typ is taken from Referenz here rather than from Type, so the hanger type name
			// and the ITyp19 part below both follow the same column.
			fgeo_typ         = Dims["Referenz"].AsString;
			// Read before InternalSetBlockPos, which derives fE from it.
			fE_Block0        = Dims['E'].AsFloat ;
			InternalSetBlockPos(Parameter1 ) ;

			fReferenz       = Dims["Referenz"].AsString;

			fA               = Dims['A'].AsFloat;
			fB              = Dims['B'].AsFloat;
			ft              = Dims['t'].AsFloat;
			fU = Dims['U'].AsFloat;
			fC = Dims['C'].AsFloat;
			fR = Dims['R'].AsFloat;
			fs = Dims['s'].AsFloat;
			fSG = Dims["SG"].AsFloat;
			fd1 = Dims["d1"].AsFloat;
			fM = Dims['M'].AsFloat;
			fN = Dims['N'].AsFloat;
			fGew = Dims["Gew"].AsFloat;
			fJ = Dims['J'].AsFloat;
			fSG4 = Dims["SG4"].AsFloat;
			fGew_gelenk = Dims["Gew_gelenk"].AsFloat;
			fSW = Dims["SW"].AsFloat;
			fDAS = Dims["DAS"].AsFloat;
			fEF = Dims["EF"].AsFloat;
			fD4 = Dims["D4"].AsFloat;
			fV = Dims['V'].AsFloat;
			fJ2 = Dims["J2"].AsFloat;
			fJ3 = Dims["J3"].AsFloat;
			fRO = Dims["RO"].AsFloat;
			fB1 = Dims["B1"].AsFloat;
			fd3 = Dims["d3"].AsFloat;
		}
		protected override void GenerateElements ()
		{
			base.GenerateElements ();

			Point2D G1       = new Point2D();
			Point2D P1       = new Point2D();
			Point2D g       = new Point2D();
			Point2D f       = new Point2D();
			Point2D h       = new Point2D();
			Point2D i       = new Point2D();
			Point2D l       = new Point2D();
			Point2D m       = new Point2D();
			Point2D n       = new Point2D();
			Point2D o       = new Point2D();
			Point2D p       = new Point2D();
			Point2D r       = new Point2D();
			Point2D v       = new Point2D();
			Point2D x       = new Point2D();
			Point2D y       = new Point2D();
			Point2D z       = new Point2D();
			Point2D ag      = new Point2D();
			Point2D ah      = new Point2D();
			Point2D ai      = new Point2D();
			Point2D aj  = new Point2D();
			Point2D ak  = new Point2D();
			Point2D al  = new Point2D();
			double Hoehe  ;
			Point2D an  = new Point2D();
			Point2D ao  = new Point2D();
			Point2D ap  = new Point2D();
			Point2D aq  = new Point2D();
			Point2D ar  = new Point2D();
			Point2D @as  = new Point2D();
			Point2D at  = new Point2D();
			Point2D au  = new Point2D();

  			
			G1.x = 0.0;
			G1.y = 0.0 ; // immer 0


			P1.x = G1.x;
			P1.y = G1.y;
			//----------------   Konstantlasthänger ------------------------------------------
			string KLD_Type = "ConstantHanger" + fgeo_typ ;
			uIntConstantHangerLP.IConstantHangerLP KLD = (uIntConstantHangerLP.IConstantHangerLP) 
				fPartFactory.CreatePart(new CreateParameter(){TypeNo=KLD_Type, View=viewMode,
				Position=P1,Parameter1=fBlockPos,Parent=fTypeNo});

			fElements.Add((IDraw)KLD);	   

			// Unlike TTyp19 this also adds t, so the base lands on top of the l–m block drawn from
			// -E + U to -E + U + t: E = 400, U = 20, t = 12, KLD.t1 = 10 and KLD.h = 150 give P1.y
			// = -208.
			P1.y = G1.y - E + U + t + KLD.t1 +KLD.h;
			// P1 needs its final y here, since the ITyp19 part requested next with Referenz as
			// type number is positioned at it; that part supplies D2_KS, Pt, Pt1, D1 and Z3, so a
			// wrong part type throws InvalidCastException and a null result throws
			// NullReferenceException when they are read.
			KLD.Position = P1;
			// ---------------------  Schnittt Typ19 dazu ---------------------------------------
			uIntTyp19.ITyp19  Typ19 = (uIntTyp19.ITyp19) 
				fPartFactory.CreatePart(new CreateParameter(){TypeNo=Referenz, View=viewMode,
				Position=P1,Parameter1=fBlockPos,Parent=fTypeNo});
				 
			// --------------------- Markierungen Anbauteile ----------
			AddMarkPoint (au , G1 , "pTop" );
			AddMarkPoint (au , P1  , "pBasis" );
			// ---------------------   Schraubverbindung "mutter"  ---------------
			SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);
			// -----------   Mutter Typ 63 ------------
			Point2D P3 = new Point2D();
			P3.x = G1.x;
			P3.y = G1.y - J3 ;
			uIntTyp63.ITyp63  Typ63 =  (uIntTyp63.ITyp63)fPartFactory.CreateNutByOD (Gew_gelenk , P3);
			// The nut is requested for Gew_gelenk at (0, -J3) and then moved up by its own M: J3 =
			// 50 and M = 16 put it at y = -34. P3 keeps that shifted y, which the top outline
			// later uses for ai, and Hoehe keeps M.
			P3.y = P3.y + Typ63.M ;
			Typ63.Position = P3 ;
			fElements.Add((IDraw)Typ63);
			Hoehe = Typ63.M;
			// Block n–o is DAS wide from -J3 down by EF, and p lies a further Hoehe below: J3 =
			// 50, EF = 20 and M = 16 give n.y = -50, o.y = -70 and p.y = -86. From p an edge at
			// D2_KS/2 reaches P1.y + Pt + Pt1, and a D1-wide block spans from there to P1.y + Pt.
			n.x = G1.x - DAS/2;
			n.y = G1.y - J3  ;
			o.x = G1.x + DAS/2;
			o.y = n.y - EF ;
			p.x = G1.x + Typ19.D2_KS/2;
			p.y = o.y - Hoehe ;
			r.x = p.x;
			r.y = P1.y + Typ19.Pt + Typ19.Pt1 ;
			v.x = G1.x - Typ19.D1 /2 ;
			v.y = r.y;
			x.x = G1.x + Typ19.D1 /2 ;
			x.y = P1.y + Typ19.Pt ;

			AddRectAngle (n , o);
			// Typ 19
			AddMirrorXLine(p , r,G1.x );
			AddRectAngle (v , x );

			// --------- Typ 63
			AddMarkPoint (au , P3, "pTyp63");
			AddMarkPoint (au , n, "p321");
			AddMarkPoint (au , o, "p322");
			AddMarkPoint (au , p, "p323");
			AddMarkPoint (au , r, "p324");
			AddMarkPoint (au , v, "p325");
			AddMarkPoint (au , x, "p326");


			// al and aj form an edge at 0.4 × DAS (16 for DAS = 40) from o.y down by Hoehe; ak–p
			// then joins the centre to p at that same y, since p.y and aj.y both equal -J3 - EF -
			// Hoehe.
			al.x = G1.x +  DAS * 0.4 ; // BAUMAß
			al.y = G1.y - J3 - EF;
			aj.x = al.x ;
			aj.y = al.y - Hoehe ;
			ak.x = G1.x ;
			ak.y = aj.y  ;
			AddMirrorXLine(al , aj,G1.x );
			AddMirrorXLine(ak , p ,G1.x );
			AddMarkPoint (au , al, "p341");
			AddMarkPoint (au , aj, "p342");
			AddMarkPoint (au , ak, "p343");
			if (viewMode == Interface2D.Views.Front) // Katalog-Ansicht
			{
				// Front view: around f = (0, -E), a circle of diameter d1 and an arc centred on f
				// from g, R below f, to h, which GetKreisTangente returns for i = (C/2, -E + U);
				// the line h–i follows. an is the point (R, -E) handed to that call and is
				// reassigned for the second call.
				f.x = G1.x;
				f.y = G1.y - E ;
				g.x = f.x;
				g.y = f.y - R ;
				an.y = f.y ; 
				an.x = f.x   + R;
				i.x = f.x + C/2;
				i.y = f.y + U ;
				calcUnit.calcUnit.GetKreisTangente (R,f, i , an ,ref h);

				AddCircle(f , d1 / 2 );
				AddMirrorXArcCenter2Points(f,g,h ,G1.x) ;


				AddMirrorXLine(h,i,G1.x);  // rechter
				AddMarkPoint (au , f, "p300");
				AddMarkPoint (au , g, "p301");
				AddMarkPoint (au , h, "p302");
				AddMarkPoint (au , i, "p303");

				// A block A wide, B wide in the other views, from -E + U up to -E + U + t,
				// directly under the hanger base computed above.
				l.x = G1.x - A/2;
				l.y = G1.y - E + U + t;
				m.x = G1.x + A/2;
				m.y = G1.y - E + U;
				AddRectAngle (l , m );
				AddMarkPoint (au , l, "p311");
				AddMarkPoint (au , m, "p312");
				//------------------    Spannschloß  -----------------------
				
				y.x = P1.x - Typ19.Z3/2;   
				y.y = P1.y + Typ19.Pt;   
				z.x = P1.x + Typ19.Z3/2;   
				z.y = P1.y + 0 ;   
				AddRectAngle (y , z );  // spannschloss
				AddMarkPoint (au , y, "p327");
				AddMarkPoint (au , z, "p328");
				// Rundbogen

				ag.x = G1.x;
				// Top arc: centre G1, from ag at (0, RO) to ah, which GetKreisTangente returns for
				// ai = (Gew_gelenk/2, P3.y), so the line ah–ai ends at the nut's shifted height.
				ag.y = G1.y + RO ; 
				ai.x = P3.x + Gew_gelenk /2;
				ai.y = P3.y;
				an.y = G1.y ; 
				an.x = G1.x   + RO;
				AddCircle(G1 , d1 / 2 );

				calcUnit.calcUnit.GetKreisTangente (RO , G1 , ai , an , ref ah);

				AddMirrorXArcCenter2Points(G1 ,ah,ag , G1.x )  ;
				AddMirrorXLine(ah,ai,G1.x);  // rechter
				AddMarkPoint (au , ag, "p331");
				AddMarkPoint (au , ah, "p332");
				AddMarkPoint (au , ai, "p333");

				//----------------------------- Mittellinien -------------------
				SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);
				// Horizontal centre lines at y = 0 and y = -E, each reaching 20 past the arcs: RO
				// = 40 gives -60 to 60, and R = 30 gives -56 to 56 for the lower one.
				aq.y = G1.y ; 
				aq.x = G1.x   - RO - 20 ;
				ar.y = G1.y ; 
				ar.x = G1.x   + RO + 20 ;
				@as.y = G1.y - E ; 
				@as.x = G1.x   - R * 1.2 - 20 ;
				at.y = G1.y - E ; 
				at.x = G1.x   + R * 1.2 + 20 ;
				AddLine(aq,ar);
				AddLine(@as,at);
				AddMarkPoint (au , aq, "pC5");
				AddMarkPoint (au , ar , "pC6");
				AddMarkPoint (au , @as, "pC7");
				AddMarkPoint (au , at, "pC8");
			}
			else
			{
				// Other views replace both arcs with straight outlines SG wide: the lower one from
				// -E - R up to -E + U, the upper one from RO down to the nut's y in P3.
				f.x = G1.x;
				f.y = G1.y - E ;
				g.x = f.x;
				g.y = f.y - R ;
				h.y = g.y ; 
				h.x = g.x   + SG/2;
				i.x = h.x ;
				i.y = f.y + U ;
				AddMirrorXLine(g,h,G1.x );
				AddMirrorXLine(h,i,G1.x);  // rechter
				AddMarkPoint (au , f, "p300");
				AddMarkPoint (au , g, "p301");
				AddMarkPoint (au , h, "p302");
				AddMarkPoint (au , i, "p303");

				l.x = G1.x - B/2;
				l.y = G1.y - E + U + t;
				m.x = G1.x + B/2;
				m.y = G1.y - E + U;
				AddRectAngle (l , m );
				AddMarkPoint (au , l, "p311");
				AddMarkPoint (au , m, "p312");
				//------------------    Spannschloß  -----------------------
				y.x = P1.x - KLD.B_G/2;   
				y.y = P1.y + Typ19.Pt;   
				z.x = P1.x + KLD.B_G/2;   
				z.y = P1.y + 0 ;   
				AddRectAngle (y , z );  // spannschloss
				AddMarkPoint (au , y, "p327");
				AddMarkPoint (au , z, "p328");
				// Rundbogen

				ag.x = G1.x;
				ag.y = G1.y + RO ; 
				ah.y = ag.y ; 
				ah.x = ag.x   + SG/2;
				ai.x = ah.x;
				ai.y = P3.y;
				AddMirrorXLine(ag,ah,G1.x);
				AddMirrorXLine(ah,ai,G1.x);  // rechter
				AddMarkPoint (au , ag, "p331");
				AddMarkPoint (au , ah, "p332");
				AddMarkPoint (au , ai, "p333");

				//----------------------------- Mittellinien -------------------
				SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);
				// Both centre lines here reach 20 past SG/2 on each side.
				aq.y = G1.y ; 
				aq.x = G1.x   - SG/2 - 20 ;
				ar.y = G1.y ; 
				ar.x = G1.x   + SG/2 + 20 ;
				@as.y = G1.y - E ; 
				@as.x = G1.x   - SG/2 - 20 ;
				at.y = G1.y - E ; 
				at.x = G1.x   + SG/2 + 20 ;
				AddLine(aq,ar);
				AddLine(@as,at);
				AddMarkPoint (au , aq, "pC5");
				AddMarkPoint (au , ar , "pC6");
				AddMarkPoint (au , @as, "pC7");
				AddMarkPoint (au , at, "pC8");
			}

			// -----------------    Linien zm Markieren  -----------
			ao.x = G1.x ; 
			// Vertical centre line for all views, from 20 above RO to 20 below -E - R.
			ao.y = G1.y + RO + 20 ;
			ap.x = G1.x ;   
			ap.y = G1.y - E - R - 20;
			SetLayerColorLineTyp(Draw2D.LineTypes.FOR_CENTERLINES);
			AddLine(ao,ap);
			AddMarkPoint (au , ao, "pC3");
			AddMarkPoint (au , ap, "pC4");



		}
		#region IPart_Dyn_E_BlockPos Members
		public double BlockPos
		{
			get { return fBlockPos; }
			// Both setters update fE and fBlockPos before redrawing, so GenerateElements and the
			// child parts it creates see the new values.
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
			// fE_Block0 = 400 and a BlockPos of 30 give fE = 370; InternalSetE reverses this.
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
			/// Same length and "19" prefix checks as TTyp19's creator, but the fifth character must
			/// be 3, 4, 7 or 8, so "190037" is accepted here and "190017" is not; the sixth
			/// character must still be 7.
			/// </summary>
			public override bool IsResponsibleFor(string PartNo)
			{
				//--------------------------   Teile Prüfung
				if (PartNo.Length <6) {return false ;} 
				if (PartNo.StartsWith( "19") )
				{ 
					if ( PartNo[4]== '3'  || PartNo[4] == '4' || PartNo[4]== '7'  || PartNo[4] == '8' )
					{
						if (PartNo[5] == '7' ) {return true;}
					}
				}
				return false;
			}
			public uPartInterfaces.IPart Create(Draw2D.IPartFactory  PartFactory ,Draw2D.ICreateParameter Parameter )
			{
				// Returns null for type numbers it does not accept; only this nested creator and
				// the class itself can call the private constructor.
				if (!IsResponsibleFor(Parameter.TypeNo) )
					return null;
				return new TTyp19G(PartFactory ,Parameter);
			}

		}
	}
}

/*
 * Builds the 2D drawing of a part with a row of guides from one row of the Typ169 dimension table.
 * MapDimsToProperties copies the table values into fields and derives E from the block position
 * given at creation. GenerateElements then asks the part factory for one companion guide part,
 * used only for its G and H offsets, and for one or more single-guide subparts, and adds
 * rectangles and mark points around them for the current view. Setting BlockPos or E_Dyn updates
 * the other value through fE_Block0 and rebuilds the drawing. The nested Creator decides which
 * type numbers this class handles and builds the instances.
 */
using System;
using System.Collections.Generic;
using Draw2D;
using uIntTyp16_15;
using uIntTyp16_25;
using uIntTyp16_9;
using uPart;
using uPartInterfaces;
using uTypes;
using Interface2D;



namespace uTyp16_9
{
	public class TTyp16_9:TPart,IDraw,IPart,IDebug,ITyp16_9,IPart_Dyn_E_Dim_BlockPos,IPart_Dyn_E_Dim
	{ 
		/// <summary>
		/// Raw dimension columns copied from the table row by MapDimsToProperties and exposed
		/// read-only further down; GenerateElements uses them as drawing offsets.
		/// </summary>
		private double fA;
		private double fA1;
		private double fB;
		private double fB1;
		private double fC;
		private double fD;
		private double fE2;
		private double fF;
		private double fH;
		private double fK;
		private double fL;
		private double fM;
		private double fN;
		private double fO;
		private double fP;
		private double fS;
		private double fT;
		private double fZ;
		private double ft1;
		private double faa1;
		private double fbb1;
		private double fGewicht;


		// nur geometrisch als Feder
		private double fBlockPos;
		/// <summary>
		/// E as stored in the table. After either internal setter below runs, fE plus fBlockPos
		/// equals this value.
		/// </summary>
		private double fE_Block0;

        /// <summary>
        /// Private, so instances come only from Creator.Create, which checks the type number first.
        /// </summary>
        private TTyp16_9(IPartFactory PartFactory, ICreateParameter Parameter)
            :base(PartFactory,Parameter){
        }

      protected override string TableName
      {
         get { return "Typ169"; }
      }

      protected override void MapDimsToProperties()
		{
            fTypeNo = Dims["Typ"].AsString;
            // fE_Block0 must be read before InternalSetBlockPos, because that method derives fE
            // from it; Parameter1 carries the block position given at creation.
            fE_Block0 = Dims['E'].AsFloat;
            InternalSetBlockPos(Parameter1);
			fA = Dims[ 'A' ].AsFloat;
			fA1 = Dims[ "A1"].AsFloat;
			fB = Dims[ 'B' ].AsFloat;
			fB1 = Dims[ "B1"].AsFloat;
			fC = Dims[ 'C' ].AsFloat;
			fD = Dims[ 'D' ].AsFloat;
			fE2 = Dims[ "E2"].AsFloat;
			fF = Dims[ 'F' ].AsFloat;
			fH = Dims[ 'H' ].AsFloat;
			fK = Dims[ 'K' ].AsFloat;
			fL = Dims[ 'L' ].AsFloat;
			fM = Dims[ 'M' ].AsFloat;
			fN = Dims[ 'N' ].AsFloat;
			fO = Dims[ 'O' ].AsFloat;
			fP = Dims[ 'P' ].AsFloat;
			fS = Dims[ 'S' ].AsFloat;
			fT = Dims[ 'T' ].AsFloat;
			fZ = Dims[ 'Z' ].AsFloat;
			ft1 = Dims[ "t1"].AsFloat;
			faa1 = Dims[ "aa1"].AsFloat;
			fbb1 = Dims[ "bb1"].AsFloat;
			fGewicht = Dims[ "kg"].AsFloat;
		}

      protected override void GenerateElements()
      {
         base.GenerateElements();

         Point2D pPh = new Point2D();
         Point2D pp1 = new Point2D();
         Point2D pp2 = new Point2D();
         Point2D pp3 = new Point2D();
         Point2D pp4 = new Point2D();
         Point2D pp5 = new Point2D();
         Point2D pp6 = new Point2D();
         Point2D pp7 = new Point2D();
         Point2D pp8 = new Point2D();
         Point2D pp9 = new Point2D();
         Point2D pp10 = new Point2D();
         Point2D pp11 = new Point2D();
         Point2D pp12 = new Point2D();
         Point2D pp50 = new Point2D();
         Point2D pp51 = new Point2D();
         Point2D pLeftPart = new Point2D();
         Point2D pBasis = new Point2D();
         Point2D pRef = new Point2D();

		//hole die Abmessungen der Einzelfüherung vom LeftPart
		pPh.x = 0;
		pPh.y = 0;
		string sTypeNo1;
		// Reads the fifth character of the type number as a digit, since subtracting 48, the code
		// of '0', turns '3' into 3. Example: type 160139 gives 3 guides, sTypeNo1 160115 and
		// sTypeFuehrung 160125.
		int iZahlFuehrungen = (int)fTypeNo[4] - 48;
		sTypeNo1 = fTypeNo.Substring( 0, 4 ) + "15";
      string sTypeFuehrung = sTypeNo1.Substring(0, 4) + "2" + sTypeNo1.Substring(5, 1);
      // This part is never added to fElements. It is created only so its G and H can place pBasis
      // G below the origin and pRef a further H below pBasis.
      ITyp16_25 tFuehrung =  (ITyp16_25)fPartFactory.CreatePart(new CreateParameter() { TypeNo = sTypeFuehrung, View = viewMode, Position = pPh,Parameter1 = fBlockPos,Parent=fTypeNo});
		
		pBasis.x = pPh.x;
		pBasis.y = pPh.y - tFuehrung.G;

		pRef.x = pBasis.x;
		pRef.y = pBasis.y - tFuehrung.H;
		// The side view draws a single guide plus a mirrored rectangle t1 wide and bb1 high; every
		// other view draws the whole row of guides with their plates.
		if ( viewMode == Views.Side )//Draufsicht
		{
	      ITyp16_15 tFuerhung1 = (ITyp16_15)fPartFactory.CreatePart(new CreateParameter() { TypeNo = sTypeNo1, View = viewMode, Position = pPh, Parameter1 = fBlockPos, Parent = fTypeNo });
			fElements.Add( (IDraw)tFuerhung1 );
			SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
			// The right rectangle spans x from A/2 - t1 to A/2 right of pBasis, and y from
			// pBasis.y - O - P + 10 up by bb1, mirrored about pBasis.x. Example: A=200 and t1=15
			// give x from 85 to 100.
			pp1.x = pBasis.x + fA / 2 - ft1;
         pp1.y = pBasis.y - fO - fP + 10 + fbb1;
			pp3.x = pp1.x + ft1;
			pp3.y = pp1.y;
			pp2.x = pp3.x;
			pp2.y = pp3.y - fbb1;
			pp4.x = pp1.x;
			pp4.y = pp2.y;
			AddMirrorXLine( pp1, pp3, pBasis.x );
			AddMirrorXLine( pp3, pp2, pBasis.x );
			AddMirrorXLine( pp2, pp4, pBasis.x );
			AddMirrorXLine( pp4, pp1, pBasis.x );
			AddMarkPoint( pRef, pp1, "p1" );
			AddMarkPoint( pRef, pp3, "p2" );
			AddMarkPoint( pRef, pp2, "p3" );
			AddMarkPoint( pRef, pp4, "p4" );
		}
		else//VM
		{
			List<Point2D> pMVf = CreatePoints(5);
			// Guides are spaced N apart and centred on the origin. Example: 3 guides with N=100
			// sit at x = -100, 0 and 100, and 2 guides sit at -50 and 50.
			pLeftPart.x = pPh.x - fN * ( iZahlFuehrungen - 1 ) / 2;
			pLeftPart.y = pPh.y;
			for ( int i = 0; i <= iZahlFuehrungen - 1; i++ )
			{
				pMVf[i].x = pLeftPart.x + i * fN;
				pMVf[i].y = pLeftPart.y;
				ITyp16_15 tEinzelFuehrung =  (ITyp16_15)fPartFactory.CreatePart(new CreateParameter() { TypeNo = sTypeNo1, View = viewMode, Position = pMVf[i], Parameter1 = fBlockPos, Parent = fTypeNo });
				fElements.Add((IDraw)tEinzelFuehrung);
			}
			// The base plate reaches L/2 past the outer guide centres on each side and S down from
			// the origin. With 3 guides, N=100 and L=80 it spans x = -140 to 140.
			pp9.x = pLeftPart.x - fL / 2 ;
			pp9.y = pLeftPart.y ;

			pp10.x = pPh.x + fN * ( iZahlFuehrungen - 1 ) / 2 + fL / 2;
			pp10.y = pp9.y;
			pp11.x = pp10.x;
			pp11.y = pp10.y - fS;
			pp12.x = pp9.x ;
			pp12.y = pp11.y;

			// Clip receives the plate's opposite corners before its outline is added; each
			// rectangle below follows the same order.
			fElements.Clip(pp9,pp11,LineTypes.FOR_PARTLINES);
			AddLine( pp9, pp10 );
			AddLine( pp10, pp11 );
			AddLine( pp11, pp12 );
			AddLine( pp12, pp9 );

			// Uses the same height band as the side-view rectangle, but as one centred piece aa1
			// wide.
			pp1.x = pBasis.x - faa1 / 2;
			pp1.y = pBasis.y - fO - fP + 10 + fbb1;
			pp3.x = pBasis.x + faa1 / 2;
			pp3.y = pp1.y;
			pp2.x = pp3.x;
			pp2.y = pp3.y - fbb1;
			pp4.x = pp1.x;
			pp4.y = pp2.y;

			fElements.Clip(pp1,pp2,LineTypes.FOR_PARTLINES);
			AddLine( pp1, pp3 );
			AddLine( pp3, pp2 );
			AddLine( pp2, pp4 );
			AddLine( pp4, pp1 );

			// The lowest rectangle is B1 wide and centred on pBasis, with its lower edge at
			// pBasis.y - H - K and its upper edge T above it. H here is this part's own column,
			// not the guide's H.
			pp5.x = pBasis.x - fB1 / 2 ;
			pp5.y = pBasis.y - fH - fK + fT;
			pp7.x = pBasis.x + fB1 / 2;
			pp7.y = pp5.y;
			pp6.x = pp7.x;
			pp6.y = pp7.y - fT;
			pp8.x = pp5.x;
			pp8.y = pp6.y;

			fElements.Clip(pp5,pp6,LineTypes.FOR_PARTLINES);
			AddLine( pp5, pp7 );
			AddLine( pp7, pp6 );
			AddLine( pp6, pp8);
			AddLine( pp8, pp5);

			// An even count leaves no guide at the centre, so a centre line is drawn there, from
			// 20 above the origin to 20 below depth E.
			if (iZahlFuehrungen % 2 == 0)
			{
				 SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                pp50.x = pPh.x;
                pp50.y = pPh.y + 20;
                pp51.x = pPh.x;
                pp51.y = pPh.y - fE - 20;
                AddLine(pp50, pp51);
				AddMarkPoint(pRef, pp50, "p50" );
				AddMarkPoint(pRef, pp51, "p51" );
			}
			AddMarkPoint(pRef, pLeftPart, "pLeftPart" );
			AddMarkPoint(pRef, pBasis, "pBasis" );

		}
		// In the side view pp5 to pp12 are never assigned, so marks p5 to p12 stay at the points
		// as constructed.
		AddMarkPoint( pRef, pp1, "p1" );
		AddMarkPoint( pRef, pp3, "p2" );
		AddMarkPoint( pRef, pp2, "p3" );
		AddMarkPoint( pRef, pp4, "p4" );
		AddMarkPoint( pRef, pp9, "p5" );
		AddMarkPoint( pRef, pp10, "p6" );
		AddMarkPoint( pRef, pp11, "p7" );
		AddMarkPoint( pRef, pp12, "p8" );
		AddMarkPoint( pRef, pp5, "p9" );
		AddMarkPoint( pRef, pp7, "p10" );
		AddMarkPoint( pRef, pp6, "p11" );
		AddMarkPoint( pRef, pp8, "p12" );
      }

      #region further stored properties

      //alle einzeln abspeichern
      public double A
      {
         get { return fA; }
      }

      public double A1
      {
         get { return fA1; }
      }
      public double B
      {
         get { return fB; }
      }
      public double B1
      {
         get { return fB1; }
      }
      public double C
      {
         get { return fC; }
      }
      public double D
      {
         get { return fD; }
      }
      public double E2
      {
         get { return fE2; }
      }
      public double F
      {
         get { return fF; }
      }
      public double H
      {
         get { return fH; }
      }
      public double K
      {
         get { return fK; }
      }
      public double L
      {
         get { return fL; }
      }
      public double M
      {
         get { return fM; }
      }
      public double N
      {
         get { return fN; }
      }
      public double O
      {
         get { return fO; }
      }
      public double P
      {
         get { return fP; }
      }
      public double S
      {
         get { return fS; }
      }
      public double T
      {
         get { return fT; }
      }
      public double Z
      {
         get { return fZ; }
      }
      public double t1
      {
         get { return ft1; }
      }
      public double aa1
      {
         get { return faa1; }
      }
      public double bb1
      {
         get { return fbb1; }
      }
      public double Gewicht
      {
         get { return fGewicht; }
      }
        #endregion

        #region IPart_Geo_ElFeder_Typ_Dim_BlockHeight Members

        /// <summary>
        /// Setting the block position also moves E through InternalSetBlockPos and then rebuilds
        /// every element at once.
        /// </summary>
        public double BlockPos
        {
            get
            {
                return fBlockPos;
            }
            set
            {
                InternalSetBlockPos(value);
                GenerateElements();
            }
        }

        #endregion

        #region IPart_E_Dim Members

        /// <summary>
        /// Works the other way round from BlockPos: the block position follows as fE_Block0 minus
        /// the new E, and then the drawing is rebuilt.
        /// </summary>
        public double E_Dyn
        {
            get
            {
                return E;
            }
            set
            {
                InternalSetE(value);
                GenerateElements();
            }
        }
        #endregion

        /// <summary>
        /// In this part E falls as the block position rises. Example: table E 300 and block
        /// position 20 give E 280; setting E to 250 gives block position 50.
        /// </summary>
        protected void InternalSetBlockPos(double v) { fBlockPos = v; fE = fE_Block0 - v; }
        protected void InternalSetE(double v) { fE = v; fBlockPos = fE_Block0 - fE; }

        public class Creator : PartCreatorBase, IPartCreatorFromType
		{
            public override bool IsResponsibleFor(string PartNo)
            {
                // A number is accepted only if it has at least six characters, starts with 16, has
                // no D as its third character, has 2, 3 or 4 as its fifth and has 9 as its sixth.
                if (PartNo.Length < 6) return false;
                if (PartNo.StartsWith("16") && (PartNo[2] != 'D') && (PartNo[4] == '2' || PartNo[4] == '3' || PartNo[4] == '4') && PartNo[5] == '9')
                    return true;
                else
                    return false;
            }
            public IPart Create( IPartFactory PartFactory, ICreateParameter Parameter)
			{
                // Returns null, not an exception, for a number this creator does not handle.
                if (!IsResponsibleFor(Parameter.TypeNo))
                    return null;

                return new TTyp16_9(PartFactory, Parameter);
			}
		}
	}
}

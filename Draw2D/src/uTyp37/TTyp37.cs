/*
 * Builds a part's 2D drawing from a table of named dimensions. MapDimsToProperties copies the TYP
 * string and the numeric dimensions into fields. GenerateElements turns those fields into
 * coordinates, then into lines, arcs, circles and parts from CreateNutByOD, all stored in
 * fElements, plus named mark points measured from one base point. It picks one of three layouts:
 * the front view; or, in any other view, one layout when the sixth TYP character is a digit 1 to 6
 * and another for any other character. Outlines are mostly drawn for the left half and mirrored
 * about a vertical axis. The nested Creator accepts part numbers that start with "37" and have at
 * least six characters, and builds the part through the private constructor.
 */
using System;

using Draw2D;
using uTypes;
using uPartInterfaces;
using uIntTyp37;
using uIntTyp63;

namespace uTyp37
{
    /// <summary>
    /// Draw object for Typ 37 of Eplan
    /// </summary>
    public class TTyp37 : uPart.TPart, IPart, ITyp37
    {
        #region Fields

        /// <summary>
        /// Dim EB 
        /// </summary>
        private double fEB;
        /// <summary>
        /// Dim M 
        /// </summary>
        private double fM;
        /// <summary>
        /// Dim B 
        /// </summary>
        private double fB;
        /// <summary>
        /// Dim D 
        /// </summary>
        private double fD;
        /// <summary>
        /// Dim K 
        /// </summary>
        private double fK;
        /// <summary>
        /// Dim H 
        /// </summary>
        private double fH;
        /// <summary>
        /// Dim P 
        /// </summary>
        private double fP;
        /// <summary>
        /// Dim O 
        /// </summary>
        private double fO;
        /// <summary>
        /// Dim DA 
        /// </summary>
        private double fDA;
        /// <summary>
        /// Dim F 
        /// </summary>
        private double fF;
        /// <summary>
        /// Dim A 
        /// </summary>
        private double fA;
        /// <summary>
        /// Dim G 
        /// </summary>
        private double fG;
        /// <summary>
        /// Dim C 
        /// </summary>
        private double fC;
        /// <summary>
        /// Dim B1 
        /// </summary>
        private double fB1;
        /// <summary>
        /// Dim L 
        /// </summary>
        private double fL;
        /// <summary>
        /// Dim T 
        /// </summary>
        private double fT;
        /// <summary>
        /// Dim V 
        /// </summary>
        private double fV;
        /// <summary>
        /// Dim Z 
        /// </summary>
        private double fZ;
        /// <summary>
        /// Dim H1 
        /// </summary>
        private double fH1;
        /// <summary>
        /// Dim S 
        /// </summary>
        private double fS;
        /// <summary>
        /// Dim P3B 
        /// </summary>
        private double fP3B;
        /// <summary>
        /// Dim P3H 
        /// </summary>
        private double fP3H;
        /// <summary>
        /// Dim W 
        /// </summary>
        private double fW;
        /// <summary>
        /// Dim DD 
        /// </summary>
        private double fDD;
        /// <summary>
        /// Dim Sg 
        /// </summary>
        private double fSg;
        /// <summary>
        /// Dim Bg 
        /// </summary>
        private double fBg;
        /// <summary>
        /// Dim D3 
        /// </summary>
        private double fD3;
        #endregion

        // ***************************************************************
        // ************************* Accessors ***************************
        // ***************************************************************

        #region Accessors

        /// <summary>
        /// Dim EB 
        /// </summary>
        public double EB
        {
            // Height from the bottom line at -E up to the arc centre P23: every layout places P23
            // at y = -E + EB.
            get { return fEB; }
        }
        /// <summary>
        /// Dim M 
        /// </summary>
        public double M
        {
            // Used only in the front view, where P6 lies M/2 left of the axis on the P3H level.
            get { return fM; }
        }
        /// <summary>
        /// Dim B 
        /// </summary>
        public double B
        {
            // Measured down from the P4 level: the front view passes P6.y - B to the circle helper
            // and places P11 at P6.y - B + K.
            get { return fB; }
        }
        /// <summary>
        /// Dim D 
        /// </summary>
        public double D
        {
            get { return fD; }
        }
        /// <summary>
        /// Dim K 
        /// </summary>
        public double K
        {
            // Always subtracted from B, so B - K is the depth of the level where P11, P18 or P9
            // sit below P4.
            get { return fK; }
        }
        /// <summary>
        /// Dim H 
        /// </summary>
        public double H
        {
            // Depth of P9 (front) or P14/P13 (other layouts) below the P4 level.
            get { return fH; }
        }
        /// <summary>
        /// Dim P 
        /// </summary>
        public double P
        {
            // Front view only: P9 lies P to the right of the outer edge at -A/2.
            get { return fP; }
        }
        /// <summary>
        /// Dim O 
        /// </summary>
        public double O
        {
            // Sets Rx1 = 0.75 * O, the starting width of the front-view cutout around P62; O = 40
            // gives Rx1 = 30.
            get { return fO; }
        }
        /// <summary>
        /// Dim DA 
        /// </summary>
        public double DA
        {
            // Diameter of the inner arc around P23; it also yields Ry1 = 0.25 * DA and Ry2 = 0.625
            // * Ry1, so DA = 80 gives Ry1 = 20 and Ry2 = 12.5.
            get { return fDA; }
        }
        /// <summary>
        /// Dim F 
        /// </summary>
        public double F
        {
            // P42 lies on the DA circle at x = -F/2, so F must not exceed DA or Math.Asin returns
            // NaN.
            get { return fF; }
        }
        /// <summary>
        /// Dim A 
        /// </summary>
        public double A
        {
            // Front view only: the outer edge P10/P11 lies at x = -A/2, and P13 lies O to the
            // right of it.
            get { return fA; }
        }
        /// <summary>
        /// Dim G 
        /// </summary>
        public double G
        {
            // Front view only: P34 lies G above the arc end point P41.
            get { return fG; }
        }
        /// <summary>
        /// Dim C 
        /// </summary>
        public double C
        {
            get { return fC; }
        }
        /// <summary>
        /// Dim B1 
        /// </summary>
        public double B1
        {
            get { return fB1; }
        }
        /// <summary>
        /// Dim L 
        /// </summary>
        public double L
        {
            // Used only in the TypEnde 1–6 side layout: P13 sits at -L/2 and P8 a further T
            // outward.
            get { return fL; }
        }
        /// <summary>
        /// Dim T 
        /// </summary>
        public double T
        {
            get { return fT; }
        }
        /// <summary>
        /// Dim V 
        /// </summary>
        public double V
        {
            // Non-front layouts: half of V sets the stem edge P21 (TypEnde 1–6) or the inner edge
            // P10 (other types).
            get { return fV; }
        }
        /// <summary>
        /// Dim Z 
        /// </summary>
        public double Z
        {
            // Front-view slot width: P58 lies Z to the right of P57, and the slot is centred on
            // P62.x.
            get { return fZ; }
        }
        /// <summary>
        /// Dim H1 
        /// </summary>
        public double H1
        {
            get { return fH1; }
        }
        /// <summary>
        /// Dim S 
        /// </summary>
        public double S
        {
            // Front-view slot depth, applied only for TypEnde 1–6; in the TypEnde 1–6 side layout
            // the stem top P22 lies S above P21.
            get { return fS; }
        }
        /// <summary>
        /// Dim P3B 
        /// </summary>
        public double P3B
        {
            // Width of the top rectangle P2–P3–P4, split evenly about the axis.
            get { return fP3B; }
        }
        /// <summary>
        /// Dim P3H 
        /// </summary>
        public double P3H
        {
            // Height of the top rectangle; P4 and every level derived from it sit P3H below the
            // origin.
            get { return fP3H; }
        }
        /// <summary>
        /// Dim W 
        /// </summary>
        public double W
        {
            // Used only in the last layout: P16 and P17 lie W below the P4 level.
            get { return fW; }
        }
        /// <summary>
        /// Dim DD 
        /// </summary>
        public double DD
        {
            // Size handed to CreateNutByOD, and also the width of the DD by DD/2 outline drawn
            // above each created part.
            get { return fDD; }
        }
        /// <summary>
        /// Dim Sg 
        /// </summary>
        public double Sg
        {
            // Wall between the inner DA/2 arc and the outer arc of radius DA/2 + Sg; in the front
            // view the slot and P62 lie Sg/2 outside the DA/2 radius.
            get { return fSg; }
        }
        /// <summary>
        /// Dim Bg 
        /// </summary>
        public double Bg
        {
            // Width of the lower block in the non-front layouts; it also gives Rx2 = 0.8 * Bg.
            get { return fBg; }
        }
        /// <summary>
        /// Dim D3 
        /// </summary>
        public double D3
        {
            // Diameter of the circle at P24 in the non-front layouts; in the front view it is the
            // height of the pockets P29–P32 and P33–P40.
            get { return fD3; }
        }

        #endregion

        // ***************************************************************
        // *************************** Init ******************************
        // ***************************************************************

        #region Init

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="PartFactory"></param>
        /// <param name="Parameter"></param>
        private TTyp37(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter)
        {
        }

        /// <summary>
        /// maps Dimension-fields to part-fields 
        /// </summary>
        protected override void MapDimsToProperties()
        {
            // GenerateElements takes the sixth character of this string to choose a layout, so TYP
            // needs at least six characters.
            fTypeNo = Dims["TYP"].AsString;
            // E goes into a base-class field: p1 sits E/2 below the origin and P23 is measured
            // from -E.
            fE = Dims['E'].AsFloat;
            // One-letter keys are passed as char and longer ones as string, and each value is read
            // through AsFloat. GenerateElements reads only these fields, so this mapping must run
            // before it.
            fEB = Dims["EB"].AsFloat;
            fM = Dims['M'].AsFloat;
            fB = Dims['B'].AsFloat;
            fD = Dims['D'].AsFloat;
            fK = Dims['K'].AsFloat;
            fH = Dims['H'].AsFloat;
            fP = Dims['P'].AsFloat;
            fO = Dims['O'].AsFloat;
            fDA = Dims["DA"].AsFloat;
            fF = Dims['F'].AsFloat;
            fA = Dims['A'].AsFloat;
            fG = Dims['G'].AsFloat;
            fC = Dims['C'].AsFloat;
            fB1 = Dims["B1"].AsFloat;
            fL = Dims['L'].AsFloat;
            fT = Dims['T'].AsFloat;
            fV = Dims['V'].AsFloat;
            fZ = Dims['Z'].AsFloat;
            fH1 = Dims["H1"].AsFloat;
            fS = Dims['S'].AsFloat;
            fP3B = Dims["P3B"].AsFloat;
            fP3H = Dims["P3H"].AsFloat;
            fW = Dims['W'].AsFloat;
            fDD = Dims["DD"].AsFloat;
            fSg = Dims["Sg"].AsFloat;
            fBg = Dims["Bg"].AsFloat;
            fD3 = Dims["D3"].AsFloat;
        }

        #endregion

        // ***************************************************************
        // *************** Abstrakte-Methodenimplementierung *************
        // ***************************************************************

        #region Abstrakte-Methodenimplementierung

        /// <summary>
        /// (override) generates end points of the object (elements)
        /// </summary>
        protected override void GenerateElements()
        {
            // The base version runs first, and the elements built below are appended to fElements
            // after it.
            base.GenerateElements();

            // Each branch sets every point that the shared mark-point block at the end reports (P2
            // to P33, P43 to P48 and P62). The other points are branch-specific.
            Point2D P2 = new Point2D();
            Point2D P3 = new Point2D();
            Point2D P4 = new Point2D();
            Point2D P6 = new Point2D();
            Point2D P8 = new Point2D();
            Point2D P9 = new Point2D();
            Point2D P10 = new Point2D();
            Point2D P11 = new Point2D();
            Point2D P13 = new Point2D();
            Point2D P14 = new Point2D();
            Point2D P16 = new Point2D();
            Point2D P17 = new Point2D();
            Point2D P18 = new Point2D();
            Point2D P19 = new Point2D();
            Point2D P20 = new Point2D();
            Point2D P21 = new Point2D();
            Point2D P22 = new Point2D();
            Point2D P23 = new Point2D();
            Point2D P24 = new Point2D();
            Point2D P25 = new Point2D();
            Point2D P26 = new Point2D();
            Point2D P27 = new Point2D();
            Point2D P28 = new Point2D();
            Point2D P29 = new Point2D();
            Point2D P30 = new Point2D();
            Point2D P31 = new Point2D();
            Point2D P32 = new Point2D();
            Point2D P33 = new Point2D();
            Point2D P34 = new Point2D();
            Point2D P35 = new Point2D();
            Point2D P36 = new Point2D();
            Point2D P37 = new Point2D();
            Point2D P38 = new Point2D();
            Point2D P39 = new Point2D();
            Point2D P40 = new Point2D();
            Point2D P41 = new Point2D();
            Point2D P42 = new Point2D();
            Point2D P43 = new Point2D();
            Point2D P44 = new Point2D();
            Point2D P45 = new Point2D();
            Point2D P46 = new Point2D();
            Point2D P47 = new Point2D();
            Point2D P48 = new Point2D();
            Point2D P49 = new Point2D();
            Point2D P50 = new Point2D();
            Point2D P51 = new Point2D();
            Point2D P52 = new Point2D();
            Point2D P53 = new Point2D();
            Point2D P54 = new Point2D();
            Point2D P55 = new Point2D();
            Point2D P56 = new Point2D();
            Point2D P57 = new Point2D();
            Point2D P58 = new Point2D();
            Point2D P59 = new Point2D();
            Point2D P62 = new Point2D();
            Point2D P63 = new Point2D();
            Point2D P64 = new Point2D();
            Point2D P65 = new Point2D();
            Point2D P66 = new Point2D();
            Point2D P67 = new Point2D();

            // Rx1 sizes the front-view cutout and Rx2 the rectangle of the last layout. Ry1 is a
            // height used in all layouts, and Ry2 offsets the D3 pocket or circle vertically.
            double Rx1, Rx2;
            double Ry1, Ry2;
            char TypEnde;

            // *************************************************
            // ***** Vordefinition der Längenabmaße ************
            // *************************************************

            // Grundpunkt 
            Point2D P0 = new Point2D();

            // The origin; x = 0 is the mirror axis in every layout, even where P2.x is later
            // moved.
            P0.x = 0;
            P0.y = 0;

            // ***************************************************
            // *************** Mark-Points ***********************
            // ***************************************************

            Point2D p1 = new Point2D();

            // Every mark point is stored relative to p1: it lies on the axis, E/2 below the
            // origin.
            p1.x = P0.x;
            p1.y = P0.y - E / 2;
            AddMarkPoint(p1, P0, "pBasis");

            // Example with O = 40, DA = 80, Bg = 50: Rx1 = 30, Ry1 = 20, Rx2 = 40, Ry2 = 12.5.
            Rx1 = 0.75 * O;
            Ry1 = 0.25 * DA;
            Rx2 = 0.8 * Bg;
            Ry2 = 0.625 * Ry1;

            // Indexing throws IndexOutOfRangeException if TYP has fewer than six characters.
            // Creator checks the length of Parameter.TypeNo, not this string.
            TypEnde = fTypeNo[5];

            // The view is tested before TypEnde, so in the front view TypEnde only decides whether
            // the slot has depth.
            if (viewMode == Interface2D.Views.Front)
            {
                // P23 is the common centre of the inner and outer arcs.
                P23.x = P0.x;
                P23.y = P0.y - E + EB;

                // Top rectangle: starts at the origin, runs P3B/2 left, then P3H down.
                P2.x = P0.x;
                P2.y = P0.y;
                P3.x = P2.x - P3B / 2;
                P3.y = P2.y;
                P4.x = P3.x;
                P4.y = P3.y - P3H;
                P6.x = P2.x - M / 2;
                P6.y = P4.y;
                P8.x = P2.x;
                P8.y = P6.y;
                // Outer step: P10 lies on the -A/2 edge H below P6, with P9 P further inward; P11
                // lies B - K below P6 on the same edge.
                P9.x = P2.x - A / 2 + P;
                P9.y = P6.y - H;
                P10.x = P2.x - A / 2;
                P10.y = P9.y;
                P11.x = P10.x;
                P11.y = P6.y - B + K;
                P13.x = P2.x - A / 2 + O;
                P13.y = P11.y;

                // The slot is centred on x = -(DA/2) - Sg/2, the same x as P62, and extends Z/2 to
                // either side.
                P56.x = P2.x - (DA / 2) - Sg / 2 - Z / 2;
                P56.y = P10.y;
                P57.x = P56.x;

                // Only TypEnde 1 to 6 gives the slot depth S. Any other character leaves P57 on
                // P56, and the slot lines are skipped when drawing.
                if (TypEnde == '1' || TypEnde == '2' || TypEnde == '3' || TypEnde == '4' || TypEnde == '5' || TypEnde == '6')
                {
                    P57.y = P56.y + S;
                }
                else
                {
                    P57.y = P56.y;
                }

                P58.x = P57.x + Z;
                P58.y = P57.y;
                P59.x = P58.x;
                P59.y = P56.y;

                // If the slot's right edge passes the slanted edge P6–P9, the helper recomputes
                // P59 from the lines P58–P59 and P6–P9.
                if (P59.x > P9.x)
                {
                    calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref P59, P58, P59, P6, P9);
                }

                // Two parts for size DD; their M and S values are read back from the created
                // objects, so the positions below depend on what the factory returns.
                ITyp63 P60 = (ITyp63)fPartFactory.CreateNutByOD(DD);
                ITyp63 P61 = (ITyp63)fPartFactory.CreateNutByOD(DD);

                // P62 lies M above the slot top, and P63 mirrors it about P2.x: P62.x = -50 gives
                // P63.x = 2*0 - (-50) = 50.
                P62.x = P2.x - (DA / 2) - Sg / 2;
                P62.y = P57.y + P60.M;
                P63.x = P2.x + (P2.x - P62.x);
                P63.y = P62.y;

                // Outline above the created part: DD wide, centred on P62.x, rising DD/2 from
                // P62's level.
                P14.x = P62.x - DD / 2;
                P14.y = P62.y;
                P16.x = P14.x;
                P16.y = P14.y + DD / 2;
                P17.x = P16.x + DD;
                P17.y = P16.y;
                P18.x = P17.x;
                P18.y = P14.y;


                // The cutout around P62 is first Rx1 wide. If its left edge would pass the outer
                // edge P10, Rx1 shrinks to 1.5 times the gap. Example: P62.x = -40, P10.x = -50,
                // Rx1 = 30 gives P19.x = -55. That is too far, so Rx1 = 15 and P19.x = -47.5. P25
                // later uses the reduced Rx1, so both sides shrink.
                P19.x = P62.x - Rx1 / 2;

                if (P19.x < P10.x)
                {
                    Rx1 = 2 * (Math.Abs(P62.x - P10.x) * 0.75);
                    P19.x = P62.x - Rx1 / 2;
                }

                P19.y = P11.y;
                P20.x = P19.x;
                P20.y = P19.y - Ry1;

                // P21 and P22 lie on the outer (DA/2 + Sg) and inner (DA/2) radii; the cutout's
                // bottom edge is split into the segments P20–P21 and P22–P25.
                P21.x = P2.x - (DA / 2) - Sg;
                P21.y = P20.y;
                P22.x = P21.x + Sg;
                P22.y = P21.y;
                P25.x = P62.x + Rx1 / 2;
                P25.y = P22.y;
                P26.x = P25.x;
                P26.y = P19.y;
                P27.x = P21.x;
                P27.y = P21.y + 0.75 * Ry1;
                P28.x = P22.x;
                P28.y = P27.y;

                // Pockets of height D3 centred Ry2 + D3/2 below P19, each reaching D3/4 outward
                // past the cutout sides.
                P29.x = P19.x;
                P29.y = P19.y - Ry2 - D3 / 2;
                P30.x = P29.x - D3 / 4;
                P30.y = P29.y;
                P31.x = P30.x;
                P31.y = P30.y + D3;
                P32.x = P29.x;
                P32.y = P31.y;
                P33.x = P25.x;
                P33.y = P29.y;
                P35.x = P33.x + D3 / 4;
                P35.y = P33.y;
                P38.x = P35.x;
                P38.y = P31.y;
                P40.x = P33.x;
                P40.y = P38.y;

                // Given the circle around P23 with radius DA/2 and the level P6.y - B, the helper
                // fills P50 and P51. Both are kept as mark points pTemp1/pTemp2.
                calcUnit.calcUnit.GetKreisGerade(0, P6.y - B, P23, DA / 2, ref P50, ref P51);

                // The result with the smaller x becomes P41, the left end used by the left-half
                // outline before mirroring.
                if (P50.x < P51.x)
                {
                    P41.x = P50.x;
                    P41.y = P50.y;
                }
                else
                {
                    P41.x = P51.x;
                    P41.y = P51.y;
                }

                // If the cutout's right side reaches past P13, the helper recomputes P26 from the
                // lines P25–P26 and P13–P41.
                if (P26.x > P13.x)
                {
                    calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref P26, P25, P26, P13, P41);
                }

                // P42 lies on the DA circle at x = -F/2: its height above P23 is
                // (DA/2)·cos(asin(F/DA)). Example: DA = 80, F = 48 gives 40·0.8 = 32.
                P42.x = P2.x - F / 2;
                P42.y = P23.y + DA / 2 * Math.Cos(Math.Asin(F / 2 / (DA / 2)));

                P34.x = P42.x;
                P34.y = P41.y + G;
                P54.x = P2.x;
                P54.y = P34.y;

                P36.x = P27.x;
                P36.y = P23.y;

                // P37 is the bottom of the outer arc (radius DA/2 + Sg) and P39 the bottom of the
                // inner arc (radius DA/2).
                P37.x = P2.x;
                P37.y = P36.y - DA / 2 - Sg;
                P55.x = P28.x;
                P55.y = P36.y;
                P39.x = P2.x;
                P39.y = P37.y + Sg;

                // Centre lines reach 20 units past the outline, at top, bottom and both sides of
                // the arcs.
                P43.x = P2.x;
                P43.y = P2.y + 20;
                P44.x = P2.x;
                P44.y = P37.y - 20;
                P45.x = P36.x - 20;
                P45.y = P36.y;
                P46.x = P2.x + (P2.x - P45.x);
                P46.y = P45.y;
                P47.x = P62.x;
                P47.y = P16.y + 10;
                P48.x = P47.x;
                P48.y = P36.y;
                P49.x = P63.x;
                P49.y = P48.y;
                // The horizontal pocket centre line sticks out 10 units on each side.
                P52.x = P30.x - 10;
                P52.y = P30.y + D3 / 2;
                P53.x = P35.x + 10;
                P53.y = P52.y;

                // The layer and line type set here apply to every following Add call until the
                // next SetLayerColorLineTyp, so moving a call across this switch changes how it is
                // drawn.
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // P2 stays at the origin in this branch, so mirroring about P2.x is the same as
                // mirroring about 0.
                AddMirrorXLine(P2, P3, P2.x);
                AddMirrorXLine(P3, P4, P2.x);
                AddMirrorXLine(P4, P8, P2.x);
                AddMirrorXLine(P6, P9, P2.x);
                AddMirrorXLine(P9, P10, P2.x);
                AddMirrorXLine(P10, P11, P2.x);
                AddMirrorXLine(P11, P13, P2.x);
                AddMirrorXLine(P13, P41, P2.x);
                // Arcs run around P23 between the two given points and are mirrored like the
                // lines.
                AddMirrorXArcCenter2Points(P23, P42, P41, P2.x);
                AddMirrorXLine(P42, P34, P2.x);
                AddMirrorXLine(P34, P54, P2.x);
                AddMirrorXLine(P19, P20, P2.x);
                AddMirrorXLine(P20, P21, P2.x);
                AddMirrorXLine(P27, P28, P2.x);
                AddMirrorXLine(P22, P25, P2.x);
                AddMirrorXLine(P25, P26, P2.x);
                AddMirrorXLine(P29, P30, P2.x);
                AddMirrorXLine(P30, P31, P2.x);
                AddMirrorXLine(P31, P32, P2.x);
                AddMirrorXLine(P33, P35, P2.x);
                AddMirrorXLine(P35, P38, P2.x);
                AddMirrorXLine(P38, P40, P2.x);
                AddMirrorXLine(P27, P36, P2.x);
                AddMirrorXLine(P28, P55, P2.x);
                AddMirrorXArcCenter2Points(P23, P36, P37, P2.x);
                AddMirrorXArcCenter2Points(P23, P55, P39, P2.x);

                // The slot is drawn only when it has depth, i.e. for TypEnde 1–6 with S not zero.
                if (P56.y != P57.y)
                {
                    AddMirrorXLine(P56, P57, P2.x);
                    AddMirrorXLine(P57, P58, P2.x);
                    AddMirrorXLine(P58, P59, P2.x);
                }

                // Positions are assigned only after P62 and P63 are final. The created parts are
                // then stored as elements themselves, not as lines.
                P60.Position = P62;
                fElements.Add((IDraw)P60);

                P61.Position = P63;
                fElements.Add((IDraw)P61);

                AddMirrorXLine(P14, P16, P2.x);
                AddMirrorXLine(P16, P17, P2.x);
                AddMirrorXLine(P17, P18, P2.x);

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(P43, P44);
                AddLine(P45, P46);
                AddMirrorXLine(P47, P48, P2.x);
                // Not mirrored: P48 and P49 already lie symmetrically about the axis.
                AddArcCenter2Points(P23, P48, P49);
                AddMirrorXLine(P52, P53, P2.x);

                // Front-view-only mark points. Their names do not follow the P numbering, so code
                // looking points up by name depends on this mapping.
                AddMarkPoint(p1, P35, "p27");
                AddMarkPoint(p1, P38, "p28");
                AddMarkPoint(p1, P40, "p29");
                AddMarkPoint(p1, P41, "p30");
                AddMarkPoint(p1, P42, "p31");
                AddMarkPoint(p1, P34, "p32");
                AddMarkPoint(p1, P54, "p33");
                AddMarkPoint(p1, P36, "p34");
                AddMarkPoint(p1, P37, "p35");
                AddMarkPoint(p1, P55, "p36");
                AddMarkPoint(p1, P39, "p37");
                AddMarkPoint(p1, P56, "p38");
                AddMarkPoint(p1, P57, "p39");
                AddMarkPoint(p1, P49, "p56");
                AddMarkPoint(p1, P52, "p57");
                AddMarkPoint(p1, P53, "p58");
                AddMarkPoint(p1, P50, "pTemp1");
                AddMarkPoint(p1, P51, "pTemp2");
                AddMarkPoint(p1, P58, "p40");
                AddMarkPoint(p1, P59, "p41");
                AddMarkPoint(p1, P63, "pEinTyp63_1S");

                AddMarkPoint(p1, P23, "pM1");
            }
            else if (TypEnde == '1' || TypEnde == '2' || TypEnde == '3' || TypEnde == '4' || TypEnde == '5' || TypEnde == '6')
            {
                P23.x = P0.x;
                P23.y = P0.y - E + EB;

                // P24 lies Ry2 below the B - K level; with Ry2 = 12.5, P3H = 10, B = 60, K = 20
                // this gives y = -62.5.
                P24.x = P23.x;
                P24.y = P0.y - P3H - B + K - Ry2;

                P2.x = P0.x;
                P2.y = P0.y;
                P3.x = P2.x - P3B / 2;
                P3.y = P2.y;
                P4.x = P3.x;
                P4.y = P3.y - P3H;
                P6.x = P2.x;
                P6.y = P4.y;
                P8.x = P2.x - L / 2 - T;
                P8.y = P4.y;
                P9.x = P8.x;
                P9.y = P4.y - B;
                P10.x = P2.x - Bg / 2;
                P10.y = P9.y;
                P11.x = P10.x;
                // This works out to -P3H - B + K - 0.25*Ry1: a quarter of Ry1 below the B - K
                // level.
                P11.y = P24.y + Ry2 - 0.25 * Ry1;
                P13.x = P2.x - L / 2;
                P13.y = P11.y;
                P14.x = P13.x;
                P14.y = P4.y - H;

                P16.x = P14.x;
                P16.y = P4.y;
                P17.x = P8.x;
                P17.y = P14.y;
                P18.x = P17.x;
                P18.y = P4.y - B + K;
                P19.x = P14.x;
                P19.y = P18.y;
                P20.x = P2.x;
                P20.y = P14.y;
                P21.x = P2.x - V / 2;
                P21.y = P20.y;
                P22.x = P21.x;
                P22.y = P21.y + S;
                P25.x = P2.x;
                P25.y = P22.y;
                // Only one part here, centred on the axis S + M above the stem base.
                ITyp63 P61 = (ITyp63)fPartFactory.CreateNutByOD(DD);
                P62.x = P2.x;
                P62.y = P22.y + P61.M;
                P61.Position = P62;
                P26.x = P2.x - DD / 2;
                P26.y = P62.y;
                P27.x = P26.x;
                P27.y = P26.y + DD / 2;
                P28.x = P2.x;
                P28.y = P27.y;
                P29.x = P27.x;
                P29.y = P14.y;
                P30.x = P29.x;
                // P30 sits halfway between the B - K level and the H level below P4.
                P30.y = P4.y - B + K + (B - K - H) / 2;
                P31.x = P14.x;
                P31.y = P30.y;
                P32.x = P31.x;
                P32.y = P24.y - Ry1 + Ry2;
                P33.x = P2.x;
                P33.y = P32.y;
                P35.x = P2.x;
                P35.y = P30.y;
                P38.x = P14.x;
                P38.y = P22.y;
                P40.x = P10.x;
                P40.y = P23.y - DA / 2 - Sg;
                P41.x = P2.x;
                P41.y = P40.y;

                // Adjusts the outer outline to how Bg compares with L and L + T. When Bg/2 lies
                // inside L/2 + T, the three cases depend on whether it also lies inside L/2 and on
                // P11's height relative to P10 and P19.
                if (P11.x > P9.x)
                {
                    if (P11.x <= P13.x && P11.y < P10.y)
                    {
                        P10.x = P13.x;
                    }
                    else if (P11.x > P13.x)
                    {
                        // Bg narrower than L: the corner moves in to Bg/2, P10 takes the old L/2
                        // position, and P11/P13 drop to P32's level.
                        P10.x = P13.x;
                        P13.x = P11.x;
                        P11.y = P32.y;
                        P13.y = P11.y;
                    }
                    else if (P11.y > P19.y)
                    {
                        P19.x = P11.x;
                    }
                }
                else
                {
                    // Bg/2 at or outside L/2 + T: P18/P19 and P9/P10 are lifted to P11's height
                    // where P11 is higher.
                    if (P11.y > P18.y)
                    {
                        P18.y = P11.y;
                        P19 = P18;
                    }

                    if (P11.y > P9.y)
                    {
                        P9.y = P11.y;
                        P10 = P9;
                    }

                    if (P11.y < P10.y)
                    {
                        P10.x = P13.x;
                    }
                }

                // Trims the top edge P4–P6 where the stem, the created part or its outline reaches
                // above P4. The first matching case wins: stem top, part half-width, then outline
                // edge.
                if (P22.y > P6.y)
                {
                    P6.x = P22.x;
                    P16.x = P38.x;
                    P16.y = P38.y;
                }
                else if (P62.y > P6.y)
                {
                    // Example: S = 10 moves P6 left by 1.1547·10/2 = 5.7735.
                    P6.x = P6.x - 1.1547 * P61.S / 2;
                }
                else if (P27.y > P6.y)
                {
                    P6.x = P27.x;
                }

                // Same trim for the top edge P2–P3 at the origin's level.
                if (P22.y > P2.y)
                {
                    P2.x = P22.x;
                }
                else if (P62.y > P2.y)
                {
                    P2.x = P2.x - 1.1547 * P61.S / 2;
                }
                else if (P27.y > P2.y)
                {
                    P2.x = P27.x;
                }

                // P2.x may have moved, so this branch mirrors about P0.x.
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddMirrorXLine(P2, P3, P0.x);
                AddMirrorXLine(P3, P4, P0.x);
                AddMirrorXLine(P4, P6, P0.x);
                AddMirrorXLine(P8, P9, P0.x);
                AddMirrorXLine(P9, P10, P0.x);
                AddMirrorXLine(P11, P13, P0.x);
                AddMirrorXLine(P18, P19, P0.x);
                AddMirrorXLine(P17, P20, P0.x);
                AddMirrorXLine(P16, P38, P0.x);
                AddMirrorXLine(P14, P31, P0.x);
                AddMirrorXLine(P21, P22, P0.x);
                AddMirrorXLine(P22, P25, P0.x);
                AddMirrorXLine(P35, P31, P0.x);
                AddMirrorXLine(P31, P32, P0.x);
                AddMirrorXLine(P32, P33, P0.x);
                // The circle is centred on the axis, so it is drawn once and not mirrored.
                AddCircle(P24, D3 / 2);
                AddMirrorXLine(P11, P40, P0.x);
                AddMirrorXLine(P40, P41, P0.x);
                fElements.Add((IDraw)P61);
                AddMirrorXLine(P29, P30, P0.x);
                AddMirrorXLine(P26, P27, P0.x);
                AddMirrorXLine(P27, P28, P0.x);

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                P43.x = P0.x;
                P43.y = P2.y + 20;
                P44.x = P43.x;
                P44.y = P41.y - 20;
                P45.x = P24.x - D3;
                P45.y = P24.y;
                P46.x = P24.x + D3;
                P46.y = P24.y;
                P47.x = P40.x - 20;
                P47.y = P23.y;
                P48.x = P0.x + (P0.x - P47.x);
                P48.y = P47.y;

                AddLine(P43, P44);
                AddLine(P45, P46);
                AddLine(P47, P48);

                // Only p27 is added here; the shared block below adds the rest.
                AddMarkPoint(p1, P35, "p27");
            }
            else
            {
                // Last layout: the stem and D3 circle sit off the axis at P24 and are mirrored,
                // giving two of each.
                P2 = (Point2D)P0.Clone();
                P3.x = P2.x - P3B / 2;
                P3.y = P2.y;
                P4.x = P3.x;
                P4.y = P3.y - P3H;
                P6.x = P2.x;
                P6.y = P4.y;
                P23.x = P2.x;
                P23.y = P2.y - E + EB;
                P8.x = P2.x - V / 2 - T;
                P8.y = P4.y;
                P9.x = P8.x;
                P9.y = P4.y - B + K;
                // P24 lies midway between the edges P8 (-V/2 - T) and P10 (-V/2), Ry2 below P9.
                P24.x = P23.x - V / 2 - T / 2;
                P24.y = P9.y - Ry2;
                P10.x = P8.x + T;
                P10.y = P8.y;
                P11.x = P10.x;
                P11.y = P9.y;
                P13.x = P8.x;
                P13.y = P8.y - H;
                P14.x = P10.x;
                P14.y = P13.y;
                P16.x = P10.x;
                P16.y = P10.y - W;
                P17.x = P6.x;
                P17.y = P16.y;

                // Rectangle Rx2 wide and Ry1 high, centred on P24.x and hanging below P9's level.
                P18.x = P24.x - Rx2 / 2;
                P18.y = P9.y;
                P19.x = P18.x;
                P19.y = P9.y - Ry1;
                P20.x = P19.x + Rx2;
                P20.y = P19.y;
                P21.x = P20.x;
                P21.y = P18.y;
                P22.x = P18.x;
                P22.y = P18.y - 0.25 * Ry1;
                P25.x = P24.x - Bg / 2;
                P25.y = P22.y;
                P26.x = P25.x;
                P26.y = P23.y - DA / 2 - Sg;
                P27.x = P26.x + Bg;
                P27.y = P26.y;
                P28.x = P27.x;
                P28.y = P22.y;
                P29.x = P21.x;
                P29.y = P28.y;

                // Two created parts: one at P62 above P24 and its mirror at P63.
                ITyp63 P60 = (ITyp63)fPartFactory.CreateNutByOD(DD);
                ITyp63 P61 = (ITyp63)fPartFactory.CreateNutByOD(DD);
                P62.x = P24.x;
                P62.y = P13.y + P60.M;

                P60.Position = P62;

                P63.x = P2.x + (P2.x - P62.x);
                P63.y = P62.y;

                P61.Position = P63;


                P30.x = P24.x - DD / 2;
                P30.y = P62.y;
                P31.x = P30.x;
                P31.y = P30.y + DD / 2;
                P32.x = P31.x + DD;
                P32.y = P31.y;
                P33.x = P32.x;
                P33.y = P30.y;

                // Copies taken before trimming: P58/P59, P64/P65 and P66/P67 keep the original
                // points, so extra segments are drawn only when a trim below moved them.
                P58 = (Point2D)P6.Clone();
                P59 = (Point2D)P6.Clone();

                P64 = (Point2D)P2.Clone();
                P65 = (Point2D)P2.Clone();

                P66 = (Point2D)P9.Clone();
                P67 = (Point2D)P11.Clone();

                // If the part or its outline reaches above P4, P6 stops at its left side and P58
                // restarts at its right side. With S = 10 the gap is 2·5.7735 wide.
                if (P62.y > P6.y)
                {
                    P6.x = P62.x - 1.1547 * P60.S / 2;
                    P58.x = P62.x + 1.1547 * P60.S / 2;
                }
                else if (P31.y > P6.y)
                {
                    P6.x = P31.x;
                    P58.x = P6.x + DD;
                }

                // Same split for the top edge at the origin's level, using P2 and P64.
                if (P62.y > P2.y)
                {
                    P2.x = P62.x - 1.1547 * P60.S / 2;
                    P64.x = P62.x + 1.1547 * P60.S / 2;
                }
                else if (P31.y > P2.y)
                {
                    P2.x = P31.x;
                    P64.x = P2.x + DD;
                }



                // P16 moves to the rectangle edge or to the part's right side when those reach
                // above the W level.
                if (P21.y > P16.y)
                {
                    P16.x = P21.x;
                }

                if (P62.y > P16.y && P13.y < P16.y)
                {
                    P16.x = P62.x + 1.1547 * P60.S / 2;
                }

                // If the part's width reaches outward past P9, P9 and P11 rise to P62's level. The
                // saved P66/P67 then mark the original corners.
                if (P9.x > P62.x - 1.1547 * P60.S)
                {
                    P9.y = P62.y;
                    P11.y = P9.y;
                }

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                AddMirrorXLine(P2, P3, P0.x);
                AddMirrorXLine(P3, P4, P0.x);
                AddMirrorXLine(P4, P6, P0.x);

                // Drawn only if the trim at P6 moved P58 away from P59.
                if (P58.x != P59.x)
                {
                    AddMirrorXLine(P58, P59, P0.x);
                }

                if (P64.x != P65.x)
                {
                    AddMirrorXLine(P64, P65, P0.x);
                }

                AddMirrorXLine(P8, P9, P0.x);
                AddMirrorXLine(P10, P11, P0.x);

                // The extra segments are needed only when P9 was lifted.
                if (P9.y != P66.y)
                {
                    AddMirrorXLine(P13, P66, P0.x);
                    AddMirrorXLine(P14, P67, P0.x);
                }

                AddMirrorXLine(P13, P14, P0.x);
                AddMirrorXLine(P16, P17, P0.x);
                AddMirrorXLine(P18, P19, P0.x);
                AddMirrorXLine(P19, P20, P0.x);
                AddMirrorXLine(P20, P21, P0.x);
                AddMirrorXLine(P21, P18, P0.x);
                AddMirrorXCircle(P24, D3 / 2, P0.x);
                AddMirrorXLine(P22, P25, P0.x);
                AddMirrorXLine(P25, P26, P0.x);
                AddMirrorXLine(P26, P27, P0.x);
                AddMirrorXLine(P27, P28, P0.x);
                AddMirrorXLine(P28, P29, P0.x);
                fElements.Add((IDraw)P60);
                fElements.Add((IDraw)P61);
                AddMirrorXLine(P30, P31, P0.x);
                AddMirrorXLine(P31, P32, P0.x);
                AddMirrorXLine(P32, P33, P0.x);

                // The centre lines are built around P62.x (equal to P24.x) and mirrored, giving
                // one set per side. P47–P48 runs from 20 beyond the block to the axis.
                P43.x = P62.x;
                P43.y = P2.y + 20;
                P44.x = P43.x;
                P44.y = P26.y - 20;
                P45.x = P62.x - D3;
                P45.y = P24.y;
                P46.x = P62.x + D3;
                P46.y = P24.y;
                P47.x = P26.x - 20;
                P47.y = P23.y;
                P48.x = P23.x;
                P48.y = P23.y;

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                AddMirrorXLine(P43, P44, P0.x);
                AddMirrorXLine(P45, P46, P0.x);
                AddMirrorXLine(P47, P48, P0.x);

                // p6alt/p8alt record P9 and P11 as they were before any lift.
                AddMarkPoint(p1, P66, "p6alt");
                AddMarkPoint(p1, P67, "p8alt");
                AddMarkPoint(p1, P64, "p42");
                AddMarkPoint(p1, P65, "p43");
                AddMarkPoint(p1, P24, "pM2");
                AddMarkPoint(p1, P58, "p40");
                AddMarkPoint(p1, P59, "p41");
                AddMarkPoint(p1, P63, "pEinTyp63_1S");
            }

            // Mark points shared by all three layouts; each name refers to whatever its point
            // became in the branch that ran.
            AddMarkPoint(p1, P2, "p1");
            AddMarkPoint(p1, P3, "p2");
            AddMarkPoint(p1, P4, "p3");
            AddMarkPoint(p1, P6, "p4");
            AddMarkPoint(p1, P8, "p5");
            AddMarkPoint(p1, P9, "p6");
            AddMarkPoint(p1, P10, "p7");
            AddMarkPoint(p1, P11, "p8");
            AddMarkPoint(p1, P13, "p9");
            AddMarkPoint(p1, P14, "p10");
            AddMarkPoint(p1, P16, "p11");
            AddMarkPoint(p1, P17, "p12");
            AddMarkPoint(p1, P18, "p13");
            AddMarkPoint(p1, P19, "p14");
            AddMarkPoint(p1, P20, "p15");
            AddMarkPoint(p1, P21, "p16");
            AddMarkPoint(p1, P22, "p17");
            AddMarkPoint(p1, P25, "p18");
            AddMarkPoint(p1, P26, "p19");
            AddMarkPoint(p1, P27, "p20");
            AddMarkPoint(p1, P28, "p21");
            AddMarkPoint(p1, P29, "p22");
            AddMarkPoint(p1, P30, "p23");
            AddMarkPoint(p1, P31, "p24");
            AddMarkPoint(p1, P32, "p25");
            AddMarkPoint(p1, P33, "p26");
            AddMarkPoint(p1, P43, "p50");
            AddMarkPoint(p1, P44, "p51");
            AddMarkPoint(p1, P45, "p52");
            AddMarkPoint(p1, P46, "p53");
            AddMarkPoint(p1, P47, "p54");
            AddMarkPoint(p1, P48, "p55");
            AddMarkPoint(p1, P62, "pEinTyp63_1");
        }


        #endregion

        // ***************************************************************
        // ****** Creator implementation for IPartCreatorFomType *********
        // ***************************************************************

        #region Creator implementation for IPartCreatorFomType

        // the following code applies always

        /// <summary>
        /// Part creator class
        /// </summary>
        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            /// <summary>
            /// (override)
            /// determines wether this creator is responsible for this part
            /// this is called for each part
            /// </summary>
            /// <param name="PartNo"></param>
            /// <returns></returns>
            public override bool IsResponsibleFor(string PartNo)
            {
                // Shorter numbers are rejected. A null PartNo throws here instead of returning
                // false.
                if (PartNo.Length < 6)
                    return false;

                // Matches by the leading "37" only; the remaining characters are not checked.
                return PartNo.StartsWith("37"); 
            }

            /// <summary>
            /// (implementation) 
            /// creates a part of this type
            /// </summary>
            /// <param name="PartFactory"></param>
            /// <param name="Parameter"></param>
            /// <returns></returns>
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // Repeats the check, so a type this creator does not handle yields null instead of
                // a part.
                if (!IsResponsibleFor(Parameter.TypeNo))
                    return null;

                // The constructor is private, so this nested creator is the only construction path
                // in this class.
                return new TTyp37(PartFactory, Parameter);
            }
        }  // Creator

        #endregion

    }
}

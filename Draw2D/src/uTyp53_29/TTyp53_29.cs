/*
 * Builds the two-dimensional drawing of a part made up of Gehäuse, Rollenlager, Auflager, Rolle,
 * Befestigungslasche and Spurkranzrolle dimension sets, for the front view or for any other view.
 * The nested Creator accepts part numbers of at least six characters that start with "53" and have
 * '2' at index 4, and it builds the part only through the private constructor. MapDimsToProperties
 * turns the Dims table into the six component objects that GenerateElements reads, so the mapping
 * has to run first. GenerateElements computes named point lists, mostly for the right half of each
 * outline. It finds where outlines cross so that lines can end there, then adds lines, arcs and
 * circles mirrored about x = 0, plus mark points labelled with each list's name and index. The
 * side branch also asks the part factory for a nut sized by the Rollenlager's D1 and places four
 * nuts of that type.
 */
using System;
using System.Collections.Generic;


//===============================================================================
//  Parameter PARTS
//===============================================================================

namespace uTyp53_29
{
    /// <summary>
    /// Extends TPart and does its work by overriding TableName, MapDimsToProperties and
    /// GenerateElements; the interfaces it lists are met through that base.
    /// </summary>
    public class TTyp53_29 : uPart.TPart, Draw2D.IDraw, uPartInterfaces.IPart, Draw2D.IDebug, uIntTyp53_29.ITyp53_29
    {
        /// <summary>
        /// Pairs a part-number test with construction, so Create never builds a TTyp53_29 for a
        /// number that the test rejects.
        /// </summary>
        public class Creator: Draw2D.PartCreatorBase, Draw2D.IPartCreatorFromType
        {
            /// <summary>
            /// The length check runs first, so PartNo[4] is never read out of range. Example:
            /// "530020" passes because it starts with "53" and index 4 is '2'; "530000" fails;
            /// "5302" fails on length. A null PartNo throws on Length.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo)
            {
                if (PartNo.Length < 6)
                {
                    return false;
                }
                return PartNo.StartsWith("53") && PartNo[4] == '2';
            }


            /// <summary>
            /// Returns null instead of throwing when the type number in Parameter is rejected, so
            /// callers must check the result.
            /// </summary>
            public uPartInterfaces.IPart Create(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo))
                {
                    return null;
                }

                return new TTyp53_29(PartFactory, Parameter);
            }
        }

        /// <summary>
        /// Component dimension sets that MapDimsToProperties fills and GenerateElements reads; they
        /// stay null until the mapping has run.
        /// </summary>
        Gehäuse gehäuse;
        Rollenlager rollenlager;
        Auflager auflager;
        Rolle rolle;
        Befestigungslasche befestigungslasche;
        Spurkranzrolle spurkranzrolle;


        /// <summary>
        /// Private, so outside code can get instances only through Creator.Create; all setup is
        /// left to the base constructor.
        /// </summary>
        private TTyp53_29(Draw2D.IPartFactory PartFactory, Draw2D.ICreateParameter Parameter) : base(PartFactory, Parameter)
        {
        }


        /// <summary>
        /// Fixed table name handed to the base class, the same for every part number the Creator
        /// accepts.
        /// </summary>
        protected override string TableName
        {
            get
            {
                return "Typ5329";
            }
        }


        /// <summary>
        /// Reads the type number from the "Typ" column, sets fE to zero and builds one object per
        /// component from the same Dims; only Rollenlager also receives Parameter1. Each call
        /// replaces all six objects.
        /// </summary>
        protected override void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = 0.0;
            gehäuse = new Gehäuse(Dims);
            rollenlager = new Rollenlager(Dims, Parameter1);
            auflager = new Auflager(Dims);
            rolle = new Rolle(Dims);
            befestigungslasche = new Befestigungslasche(Dims);
            spurkranzrolle = new Spurkranzrolle(Dims);
        }


        /// <summary>
        /// Points are computed for one side of the symmetry axis x = 0, and the AddMirrorX calls
        /// take that axis as their last argument. Angles pass through calcUnit.calcUnit.Rad, so the
        /// literals are degrees. 20° is the direction of the Rolle axis, and 110°, 200° and 290°
        /// are that direction turned by 90°, 180° and 270°.
        /// </summary>
        protected override void GenerateElements()
        {

            base.GenerateElements(); CreatePoints(41);
            List<uTypes.Point2D> pG = CreatePoints(21);
            List<uTypes.Point2D> pRL = CreatePoints(21);//RL: Rollenlager
            List<uTypes.Point2D> pA = CreatePoints(21);
            // The counts bound the highest index each list may use: pR holds 36 because pR[35] is
            // set below, and pRL_S holds 26 for pRL_S[25].
            List<uTypes.Point2D> pR = CreatePoints(36);
            List<uTypes.Point2D> pBL = CreatePoints(21);
            List<uTypes.Point2D> pSKR = CreatePoints(21);
            List<uTypes.Point2D> pSP = CreatePoints(14);
            List<uTypes.Point2D> pM = CreatePoints(6);
            // m and t are scratch values for lines written as y = m·x + t; each use sets both
            // before reading them.
            double m = 0.0;
            double t = 0.0;
            double r = 0.0;

            List<uTypes.Point2D> pG_S = CreatePoints(21);
            List<uTypes.Point2D> pRL_S = CreatePoints(26);//RL: Rollenlager
            List<uTypes.Point2D> pA_S = CreatePoints(4);
            List<uTypes.Point2D> pR_S = CreatePoints(36);
            List<uTypes.Point2D> pBL_S = CreatePoints(21);
            List<uTypes.Point2D> pSKR_S = CreatePoints(21);
            List<uTypes.Point2D> pSP_S = CreatePoints(13);
            List<uTypes.Point2D> pVS_S = CreatePoints(15);
            List<uTypes.Point2D> pM_S = CreatePoints(5);
            // Anchor point handed to every AddMarkPoint call; it is moved before each group of
            // marks.
            uTypes.Point2D pTR21;

            pTR21 = new uTypes.Point2D();

            var tempGehäuse = gehäuse;
            var temprollenlager = rollenlager;
            var tempAuflager = auflager;
            var temprolle = rolle;
            var tempbefestigungslasche = befestigungslasche;
            var tempspurkranzrolle = spurkranzrolle;
            // The nut is chosen by the Rollenlager's D1, and the explicit cast throws if the
            // factory returns another type. Its E, G and S sizes shape the front-view hexagon and
            // circles, its M size spaces the side-view nuts, and the side branch positions this
            // same object and adds it as one of the four nuts.
            uIntTyp63.ITyp63 nut = (uIntTyp63.ITyp63)fPartFactory.CreateNutByOD(temprollenlager.D1);
            pRL[0].x = 0;
            pRL[0].y = 0;
            pG[0].x = 0;
            // Places the Gehäuse base G below the height Flange + (C + D)/2, which the side view
            // uses for the Spurkranzrolle centre (pSKR_S[0].y). Example: Flange 10, C 40, D 30 and
            // G 20 give 10 + 35 − 20 = 25.
            pG[0].y = temprollenlager.U_Profile.Flange + (spurkranzrolle.C + spurkranzrolle.D) / 2.0 - tempGehäuse.G;//57
            pA[0].x = 0;
            pA[0].y = pG[0].y + tempGehäuse.F;
            // The Befestigungslasche is centred Q inside the Rollenlager's half-width A/2, on the
            // base line y = 0.
            pBL[0].x = temprollenlager.A / 2.0 - temprollenlager.Q;
            pBL[0].y = 0;
            // pRL[1] to pRL[7] trace the Rollenlager's right half: the outer edge at A/2, the top
            // at U_Profile.Height, and the two flange lines Flange above the base and Flange below
            // the top.
            pRL[1].x = temprollenlager.A / 2.0;
            pRL[1].y = 0;

            pRL[2].x = pRL[1].x;
            pRL[2].y = temprollenlager.U_Profile.Height;

            pRL[3].x = 0;
            pRL[3].y = pRL[2].y;

            pRL[4].x = 0;
            pRL[4].y = temprollenlager.U_Profile.Flange;

            pRL[5].x = pRL[1].x;
            pRL[5].y = pRL[4].y;

            pRL[6].x = pRL[1].x;
            pRL[6].y = pRL[2].y - temprollenlager.U_Profile.Flange;

            pRL[7].x = 0;
            pRL[7].y = pRL[6].y;

            // pRL[8] is the centre of the nut hexagon and circles, Z inside the outer edge and Y
            // above the base.
            pRL[8].x = pRL[1].x - temprollenlager.Z;
            pRL[8].y = temprollenlager.Y;

            pBL[1].x = pBL[0].x + tempbefestigungslasche.B / 2.0;
            pBL[1].y = pBL[0].y;

            pBL[2].x = pBL[1].x;
            pBL[2].y = pBL[1].y + tempbefestigungslasche.t;

            pBL[3].x = pBL[2].x - tempbefestigungslasche.B;
            pBL[3].y = pBL[2].y;

            pBL[4].x = pBL[3].x;
            pBL[4].y = pBL[1].y;

            pG[1].x = pG[0].x + tempGehäuse.A / 2.0;
            pG[1].y = pG[0].y;

            pG[2].x = pG[1].x;
            pG[2].y = pG[1].y + tempGehäuse.C; //ra

            // The flank from pG[2] (height C) up to pG[3] (height H) rises at 70°, so it moves
            // inward by (H − C)/tan 70°. Example: H − C = 27.47 gives about 27.47 / 2.747 = 10.
            pG[3].x = pG[1].x - (tempGehäuse.H - tempGehäuse.C) / Math.Tan(calcUnit.calcUnit.Rad(70));
            pG[3].y = pG[1].y + tempGehäuse.H; //lf

            // Line through pG[3] with slope tan 20° (about 0.364). pG[9] is where this line
            // reaches height pG[0].y + E, found by solving y = m·x + t for x.
            m = Math.Tan(calcUnit.calcUnit.Rad(20));
            t = pG[3].y - m * pG[3].x;

            pG[9].y = pG[0].y + tempGehäuse.E;
            pG[9].x = (pG[9].y - t) / m; //ll1

            pG[10].x = pG[0].x;
            pG[10].y = pG[9].y; //ll1

            pG[11].x = pG[0].x + tempGehäuse.B / 2.0;
            pG[11].y = pG[0].y + tempGehäuse.G;

            // From pG[3] the outline steps back along the 20° axis by s2, across it by s2, forward
            // by s, down by J and back by s − s2. Each call writes into its last argument, and the
            // next call starts from that point, so the order of these calls matters.
            calcUnit.calcUnit.GetPunktPolar(pG[3], calcUnit.calcUnit.Rad(200), tempGehäuse.s2, pG[8]); //l1

            calcUnit.calcUnit.GetPunktPolar(pG[8], calcUnit.calcUnit.Rad(110), tempGehäuse.s2, pG[7]); //m1

            calcUnit.calcUnit.GetPunktPolar(pG[7], calcUnit.calcUnit.Rad(20), tempGehäuse.s, pG[6]); //n1

            calcUnit.calcUnit.GetPunktPolar(pG[6], calcUnit.calcUnit.Rad(290), tempGehäuse.J, pG[5]); //o1

            calcUnit.calcUnit.GetPunktPolar(pG[5], calcUnit.calcUnit.Rad(200), tempGehäuse.s - tempGehäuse.s2, pG[4]); //p1

            // Auflager: base half-width A/2 and top corner pA[3] at F/2 and height E. pA[2] is
            // where the 290° line through pA[3] (slope tan 290°, about −2.747) meets the vertical
            // x = A/2.
            pA[1].x = pA[0].x + tempAuflager.A / 2.0;
            pA[1].y = pA[0].y;

            pA[3].x = pA[0].x + tempAuflager.F / 2.0;
            pA[3].y = pA[0].y + tempAuflager.E;

            m = Math.Tan(calcUnit.calcUnit.Rad(290));
            t = pA[3].y - m * pA[3].x;
            pA[2].x = pA[1].x;
            pA[2].y = m * pA[2].x + t;

            pA[5].x = pA[0].x;
            pA[5].y = pA[3].y - tempAuflager.N;

            // pA[5] lies on the axis, N below the top. When N is zero, pA[4] takes pA[5] and so
            // sits on the axis; otherwise pA[4] is where the 20° line through pA[3] reaches the
            // height of pA[5].
            if (tempAuflager.N == 0)
            {
                pA[4] = pA[5];
            }
            else
            {
                m = Math.Tan(calcUnit.calcUnit.Rad(20));
                t = pA[3].y - m * pA[3].x;

                pA[4].y = pA[5].y;
                pA[4].x = (pA[4].y - t) / m;
            }

            //-----------------------------

            calcUnit.calcUnit.GetPunktPolar(pG[6], calcUnit.calcUnit.Rad(290), tempGehäuse.K, pR[0]); //B3

            // pR[0] was placed K from pG[6] across the 20° axis. pR[1] is first a helper point 100
            // units along the 20° line from pR[0], used only to give that line a second point.
            m = Math.Tan(calcUnit.calcUnit.Rad(20));
            t = pR[0].y - m * pR[0].x;

            pR[1].x = pR[0].x + 100;
            pR[1].y = m * pR[1].x + t; //A3

            // Overwrites pR[1] with the crossing of the 20° line through pR[0] and the Auflager
            // flank pA[2]–pA[3].
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pR[1], pR[0], pR[1], pA[2], pA[3]); //R1

            // r is half of what is left of the pR[0]–pR[1] distance after subtracting s, and pR[2]
            // sits r further along 20° from pR[1]. Example: a distance of 60 and s of 10 give r =
            // 25.
            r = calcUnit.calcUnit.Point_distance(pR[0], pR[1]);
            r -= tempGehäuse.s;
            r /= 2.0;
            calcUnit.calcUnit.GetPunktPolar(pR[1], calcUnit.calcUnit.Rad(20), r, pR[2]); //cB

            // The Rolle, of length L, is centred on pR[2] along the 20° axis; pR[19] and pR[20]
            // are its end centres, L/2 each way.
            calcUnit.calcUnit.GetPunktPolar(pR[2], calcUnit.calcUnit.Rad(20), temprolle.L / 2.0, pR[19]); //C2

            calcUnit.calcUnit.GetPunktPolar(pR[2], calcUnit.calcUnit.Rad(200), temprolle.L / 2.0, pR[20]); //B2

            // Each end gets a chamfered corner. pR[18] and pR[5] sit D/2 − n off the axis. pR[3]
            // and pR[4] start at D/2 and are then moved n toward the Rolle's middle in place, with
            // the same point as source and target. pR[12], pR[13], pR[11] and pR[10] lie the width
            // D, or D − 2n, across the axis.
            calcUnit.calcUnit.GetPunktPolar(pR[19], calcUnit.calcUnit.Rad(110), temprolle.D / 2.0 - temprolle.n, pR[18]); //I1

            calcUnit.calcUnit.GetPunktPolar(pR[19], calcUnit.calcUnit.Rad(110), temprolle.D / 2.0, pR[3]); //J1

            calcUnit.calcUnit.GetPunktPolar(pR[3], calcUnit.calcUnit.Rad(200), temprolle.n, pR[3]); //J1

            calcUnit.calcUnit.GetPunktPolar(pR[3], calcUnit.calcUnit.Rad(290), temprolle.D, pR[12]); //K1

            calcUnit.calcUnit.GetPunktPolar(pR[18], calcUnit.calcUnit.Rad(290), temprolle.D - 2.0 * temprolle.n, pR[13]); //L1

            calcUnit.calcUnit.GetPunktPolar(pR[20], calcUnit.calcUnit.Rad(110), temprolle.D / 2.0 - temprolle.n, pR[5]); //F2

            calcUnit.calcUnit.GetPunktPolar(pR[20], calcUnit.calcUnit.Rad(110), temprolle.D / 2.0, pR[4]); //E2

            calcUnit.calcUnit.GetPunktPolar(pR[4], calcUnit.calcUnit.Rad(20), temprolle.n, pR[4]); //E2

            calcUnit.calcUnit.GetPunktPolar(pR[4], calcUnit.calcUnit.Rad(290), temprolle.D, pR[11]); //D2

            calcUnit.calcUnit.GetPunktPolar(pR[5], calcUnit.calcUnit.Rad(290), temprolle.D - 2.0 * temprolle.n, pR[10]); //C2

            // pR[30], pR[31], pR[34] and pR[35] form a D/2 by D rectangle beside pR[0]. pR[32] and
            // pR[33] add a rim n wide beyond its pR[31]–pR[34] side, set in by n at each end.
            calcUnit.calcUnit.GetPunktPolar(pR[0], calcUnit.calcUnit.Rad(110), tempGehäuse.D / 2.0, pR[30]);//H4

            calcUnit.calcUnit.GetPunktPolar(pR[30], calcUnit.calcUnit.Rad(20), tempGehäuse.D / 2.0, pR[31]);//D4

            calcUnit.calcUnit.GetPunktPolar(pR[31], calcUnit.calcUnit.Rad(20), temprolle.n, pR[32]);//E4

            calcUnit.calcUnit.GetPunktPolar(pR[32], calcUnit.calcUnit.Rad(290), temprolle.n, pR[32]);

            calcUnit.calcUnit.GetPunktPolar(pR[32], calcUnit.calcUnit.Rad(290), tempGehäuse.D - 2.0 * temprolle.n, pR[33]);//B4

            calcUnit.calcUnit.GetPunktPolar(pR[31], calcUnit.calcUnit.Rad(290), tempGehäuse.D, pR[34]);//F4

            calcUnit.calcUnit.GetPunktPolar(pR[30], calcUnit.calcUnit.Rad(290), tempGehäuse.D, pR[35]);//C4



            // Hexagon corners at 0°, 60° up to 300° on a circle of radius nut.E/2 around pRL[8].
            // Because x uses the sine and y the cosine, i = 0 gives the corner straight above the
            // centre.
            for (int i = 0; i <= 5; i++)
            {
                pM[i].x = pRL[8].x + nut.E / 2.0 * calcUnit.calcUnit.Sin360(i * 60);
                pM[i].y = pRL[8].y + nut.E / 2.0 * calcUnit.calcUnit.Cos360(i * 60);
            }

            //-----------------------------

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[8], pG[9], pG[10], pR[5], pR[10]); //500

            // The pSP points are crossings between Rolle, Gehäuse and Rollenlager edges, and the
            // front branch picks among them to end lines at a crossing rather than at a corner.
            // Their indices follow no order of computation; pSP[8] and pSP[9] are set before
            // pSP[1].
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[9], pG[9], pG[10], pR[4], pR[11]); //501

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[1], pG[3], pG[9], pR[5], pR[10]); //507

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[2], pG[3], pG[9], pR[4], pR[11]); //508

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[11], pRL[3], pRL[2], pR[5], pR[10]); //513

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[12], pRL[3], pRL[2], pR[4], pR[11]); //514

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[3], pG[3], pG[9], pR[3], pR[12]); //515

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[4], pG[3], pG[9], pR[18], pR[13]); //516



            // pSP[5], pSP[6], pSP[7], pSP[10] and pSP[13] all lie on the Rollenlager top line
            // pRL[2]–pRL[3], and their x positions drive the branches below.
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[5], pG[2], pG[3], pRL[2], pRL[3]); //517


            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[7], pG[5], pG[6], pRL[2], pRL[3]); //519


            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[6], pG[4], pG[5], pRL[2], pRL[3]); //518

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[10], pG[1], pG[2], pRL[2], pRL[3]); //526

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pSP[13], pG[3], pG[9], pRL[2], pRL[3]); //535


            // Only the front view draws the geometry above. Every other view falls through to the
            // side branch, which still reuses some front-view heights.
            if (viewMode == Interface2D.Views.Front)
            {
                SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);
                AddMirrorXLine(pRL[0], pRL[1], pRL[0].x);
                AddMirrorXLine(pRL[1], pRL[2], pRL[0].x);
                AddMirrorXLine(pRL[2], pRL[3], pRL[0].x);
                AddMirrorXLine(pBL[1], pBL[2], pRL[0].x);
                AddMirrorXLine(pBL[2], pBL[3], pRL[0].x);
                AddMirrorXLine(pBL[3], pBL[4], pRL[0].x);

                // If pG[9] lies above the Rollenlager top, both edges toward the axis are drawn in
                // full. Otherwise the 20° edge runs only from pG[3] to where it meets that top
                // (pSP[13]), and the horizontal pG[9]–pG[10] is left out.
                if (pG[9].y > pRL[3].y)
                {
                    AddMirrorXLine(pG[3], pG[9], pG[0].x);
                    AddMirrorXLine(pG[9], pG[10], pG[0].x);
                }
                else
                {
                    AddMirrorXLine(pG[3], pSP[13], pG[0].x);
                }

                // A crossing left of pG[2] means the Rollenlager top cuts the 70° flank, which is
                // then drawn from that crossing. The inner tests then pick one of three forms:
                // pSP[7]–pG[6] alone, pG[5]–pG[6] with pG[4]–pG[5] cut at pSP[6], or both segments
                // drawn whole.
                if (pSP[5].x <= pG[2].x)
                {
                    AddMirrorXLine(pSP[5], pG[3], pG[0].x);
                    if (pSP[5].x <= pG[4].x)
                    {
                        AddMirrorXLine(pSP[7], pG[6], pG[0].x);
                    }
                    else if (pSP[6].x >= pG[4].x)
                    {
                        AddMirrorXLine(pSP[6], pG[5], pG[0].x);
                        AddMirrorXLine(pG[5], pG[6], pG[0].x);
                    }
                    else
                    {
                        AddMirrorXLine(pG[4], pG[5], pG[0].x);
                        AddMirrorXLine(pG[5], pG[6], pG[0].x);
                    }

                }
                else
                {
                    // Here the top crosses the vertical side pG[1]–pG[2] instead, so that side
                    // starts at the crossing pSP[10] and the flank and later segments are drawn
                    // whole.
                    AddMirrorXLine(pSP[10], pG[2], pG[0].x);
                    AddMirrorXLine(pG[2], pG[3], pG[0].x);
                    AddMirrorXLine(pG[4], pG[5], pG[0].x);
                    AddMirrorXLine(pG[5], pG[6], pG[0].x);
                }

                AddMirrorXLine(pG[6], pG[7], pG[0].x);
                AddMirrorXLine(pG[7], pG[8], pG[0].x);

                // Picks where the Rolle's long sides end: at the Gehäuse horizontal pG[9]–pG[10],
                // at the Rollenlager top, or at the 20° Gehäuse edge. The choice depends on where
                // the side through pR[5] crosses that edge.
                if (pSP[1].x < pG[9].x)
                {
                    //Wenn der Bolzen tief reicht
                    if (pSP[1].y >= pRL[3].y)
                    {
                        AddMirrorXLine(pSP[8], pR[5], pG[0].x);
                        AddMirrorXLine(pSP[9], pR[4], pG[0].x);

                    }
                    else//Wenn der Bolzen hoch reicht
                    {
                        AddMirrorXLine(pSP[11], pR[5], pG[0].x);
                        AddMirrorXLine(pSP[12], pR[4], pG[0].x);
                    }
                }
                else
                {
                    AddMirrorXLine(pSP[1], pR[5], pG[0].x);
                    AddMirrorXLine(pSP[2], pR[4], pG[0].x);
                }

                AddMirrorXLine(pSP[4], pR[18], pG[0].x);
                AddMirrorXLine(pR[18], pR[3], pG[0].x);
                AddMirrorXLine(pR[3], pR[4], pG[0].x);
                AddMirrorXLine(pR[4], pR[5], pG[0].x);
                AddMirrorXLine(pSP[3], pR[3], pG[0].x);
                AddMirrorXLine(pR[30], pR[31], pG[0].x);
                AddMirrorXLine(pR[31], pR[32], pG[0].x);
                AddMirrorXLine(pR[32], pR[33], pG[0].x);
                AddMirrorXLine(pR[33], pR[34], pG[0].x);
                AddMirrorXLine(pR[34], pR[35], pG[0].x);
                AddMirrorXLine(pR[31], pR[34], pG[0].x);

                // Three concentric circles around pRL[8], with diameters nut.G, nut.G − 2n and
                // nut.S, then the six hexagon edges, closing back at pM[0].
                AddMirrorXCircle(pRL[8], nut.G / 2.0, pG[0].x);
                AddMirrorXCircle(pRL[8], nut.G / 2.0 - temprolle.n, pG[0].x);
                AddMirrorXCircle(pRL[8], nut.S / 2.0, pG[0].x);

                AddMirrorXLine(pM[0], pM[1], pG[0].x);
                AddMirrorXLine(pM[1], pM[2], pG[0].x);
                AddMirrorXLine(pM[2], pM[3], pG[0].x);
                AddMirrorXLine(pM[3], pM[4], pG[0].x);
                AddMirrorXLine(pM[4], pM[5], pG[0].x);
                AddMirrorXLine(pM[5], pM[0], pG[0].x);

                // Every front-view point gets a mark named by list and index, such as pG_F0 or
                // pR_F12, all using one anchor at A/4 across and two thirds of the profile height.
                pTR21.x = temprollenlager.A / 4.0;
                pTR21.y = temprollenlager.U_Profile.Height * 2.0 / 3.0;
                for (int i = 0, loopTo = pG.Count - 1; i <= loopTo; i++)
                    AddMarkPoint(pTR21, pG[i], "pG_F" + i);
                for (int i = 0, loopTo1 = pRL.Count - 1; i <= loopTo1; i++)
                    AddMarkPoint(pTR21, pRL[i], "pRL_F" + i);
                for (int i = 0, loopTo2 = pA.Count - 1; i <= loopTo2; i++)
                    AddMarkPoint(pTR21, pA[i], "pA_F" + i);
                for (int i = 0, loopTo3 = pR.Count - 1; i <= loopTo3; i++)
                    AddMarkPoint(pTR21, pR[i], "pR_F" + i);
                for (int i = 0, loopTo4 = pBL.Count - 1; i <= loopTo4; i++)
                    AddMarkPoint(pTR21, pBL[i], "pBL_F" + i);
                for (int i = 0, loopTo5 = pSKR.Count - 1; i <= loopTo5; i++)
                    AddMarkPoint(pTR21, pSKR[i], "pSKR_F" + i);
                for (int i = 0, loopTo6 = pSP.Count - 1; i <= loopTo6; i++)
                    AddMarkPoint(pTR21, pSP[i], "pSP_F" + i);
                for (int i = 0, loopTo7 = pM.Count - 1; i <= loopTo7; i++)
                    AddMarkPoint(pTR21, pM[i], "pM_F" + i);

            }
            else
            {

            // In the side view the axis stays at x = 0. Heights match the front view where the
            // parts line up: pG_S[0] takes pG[0].y, and pR_S[0] and pR_S[1] take the Rolle
            // end-centre heights.
            pG_S[0].x = 0;
            pG_S[0].y = pG[0].y;

            pRL_S[0].x = 0;
            pRL_S[0].y = 0;

            pR_S[0].x = 0;
            pR_S[0].y = pR[19].y;

            pR_S[1].x = 0;
            pR_S[1].y = pR[20].y;

            pBL_S[0].x = pRL_S[0].x;
            pRL_S[0].y = pRL_S[0].y;

            // The Spurkranzrolle centre: x steps from the web's outer face across the U_Profile
            // width and the roller's R, B and A sizes, and y equals pG[0].y + G.
            pSKR_S[0].x = -temprollenlager.B / 2.0 - temprollenlager.U_Profile.Web + temprollenlager.U_Profile.Width + tempspurkranzrolle.R - tempspurkranzrolle.B + tempspurkranzrolle.A;
            pSKR_S[0].y = temprollenlager.U_Profile.Flange + (spurkranzrolle.C + spurkranzrolle.D) / 2.0;

            // pRL_S[1] to pRL_S[8] are the corners of the U_Profile cross-section: the web's outer
            // face at −B/2 − Web, then Height tall, with flanges Width wide.
            pRL_S[1].x = -temprollenlager.B / 2.0 - temprollenlager.U_Profile.Web;
            pRL_S[1].y = pRL_S[0].y;

            pRL_S[2].x = pRL_S[1].x;
            pRL_S[2].y = pRL_S[1].y + temprollenlager.U_Profile.Height;

            pRL_S[3].x = pRL_S[2].x + temprollenlager.U_Profile.Width;
            pRL_S[3].y = pRL_S[2].y;

            pRL_S[8].x = pRL_S[3].x;
            pRL_S[8].y = pRL_S[1].y;

            // Helper lines for the sloped inner flange faces. Each starts at mid-width, Flange
            // inside the profile, and runs 100 in x with a rise of tan(slope)·100. The rise goes
            // upward for the top face and downward for the bottom one; a slope of 8° gives about
            // 14.05.
            pRL_S[20].x = pRL_S[2].x + temprollenlager.U_Profile.Width / 2.0;
            pRL_S[20].y = pRL_S[2].y - temprollenlager.U_Profile.Flange;

            pRL_S[21].x = pRL_S[20].x + 100;
            pRL_S[21].y = pRL_S[20].y + Math.Tan(calcUnit.calcUnit.Rad(temprollenlager.U_Profile.slope)) * 100.0;

            pRL_S[22].x = pRL_S[1].x + temprollenlager.U_Profile.Width / 2.0;
            pRL_S[22].y = pRL_S[1].y + temprollenlager.U_Profile.Flange;

            pRL_S[23].x = pRL_S[22].x + 100;
            pRL_S[23].y = pRL_S[22].y + Math.Tan(calcUnit.calcUnit.Rad(-temprollenlager.U_Profile.slope)) * 100.0;

            pRL_S[5].x = pRL_S[2].x + temprollenlager.U_Profile.Web;
            pRL_S[5].y = pRL_S[2].y;

            pRL_S[6].x = pRL_S[5].x;
            pRL_S[6].y = pRL_S[1].y;

            pRL_S[4].x = pRL_S[3].x;
            pRL_S[4].y = pRL_S[3].y - temprollenlager.U_Profile.Flange;

            pRL_S[7].x = pRL_S[8].x;
            pRL_S[7].y = pRL_S[8].y + temprollenlager.U_Profile.Flange;

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pRL_S[5], pRL_S[5], pRL_S[5], pRL_S[20], pRL_S[21]);
            // pRL_S[4] and pRL_S[7] become the points where the sloped faces meet the verticals
            // through the flange tips pRL_S[3] and pRL_S[8].
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pRL_S[4], pRL_S[3], pRL_S[4], pRL_S[20], pRL_S[21]);

            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pRL_S[6], pRL_S[5], pRL_S[5], pRL_S[22], pRL_S[23]);
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(pRL_S[7], pRL_S[7], pRL_S[8], pRL_S[22], pRL_S[23]);

            // m and t now describe the top flange's inner face through pRL_S[4] and pRL_S[5] as y
            // = m·x + t, which is used to place both fillet centres.
            calcUnit.calcUnit.GetGeradenParameter(pRL_S[4], pRL_S[5], ref m, ref t);

            // Centre of the web-to-flange fillet: R1 out from the web face and R1 / cos(slope)
            // below the sloped face, measured vertically, which keeps it R1 away at right angles
            // to that face. Example: R1 = 10 and a slope of 8° give about 10.10.
            pRL_S[13].x = pRL_S[5].x + temprollenlager.U_Profile.R1;
            pRL_S[13].y = m * pRL_S[13].x + t - temprollenlager.U_Profile.R1 / calcUnit.calcUnit.Cos360(temprollenlager.U_Profile.slope);

            // Tangent point on the sloped face, R1 from the centre at 90° + slope; pRL_S[15] is
            // the tangent point on the web, at the centre's height.
            pRL_S[14].x = pRL_S[13].x + calcUnit.calcUnit.Cos360(90.0 + temprollenlager.U_Profile.slope) * temprollenlager.U_Profile.R1;
            pRL_S[14].y = pRL_S[13].y + calcUnit.calcUnit.Sin360(90.0 + temprollenlager.U_Profile.slope) * temprollenlager.U_Profile.R1;

            pRL_S[15].x = pRL_S[5].x;
            pRL_S[15].y = pRL_S[13].y;

            // Flange-tip fillet centre, R2 inward from the tip and R2 / cos(slope) above the face;
            // pRL_S[11] is its tangent point at 270° + slope.
            pRL_S[9].x = pRL_S[3].x - temprollenlager.U_Profile.R2;
            pRL_S[9].y = m * pRL_S[9].x + t + temprollenlager.U_Profile.R2 / calcUnit.calcUnit.Cos360(temprollenlager.U_Profile.slope);

            pRL_S[11].x = pRL_S[9].x + calcUnit.calcUnit.Cos360(270.0 + temprollenlager.U_Profile.slope) * temprollenlager.U_Profile.R2;
            pRL_S[11].y = pRL_S[9].y + calcUnit.calcUnit.Sin360(270.0 + temprollenlager.U_Profile.slope) * temprollenlager.U_Profile.R2;

            // The bottom-flange points mirror the top-flange ones across the profile's mid-height:
            // y' = pRL_S[1].y + (pRL_S[2].y − y). Example: with height 100, a y of 88 becomes 12.
            pRL_S[16].x = pRL_S[13].x;
            pRL_S[16].y = pRL_S[1].y + (pRL_S[2].y - pRL_S[13].y);

            pRL_S[17].x = pRL_S[6].x;
            pRL_S[17].y = pRL_S[16].y;

            pRL_S[18].x = pRL_S[14].x;
            pRL_S[18].y = pRL_S[1].y + (pRL_S[2].y - pRL_S[14].y);

            pRL_S[10].x = pRL_S[9].x;
            pRL_S[10].y = pRL_S[8].y + (pRL_S[3].y - pRL_S[9].y);

            pRL_S[12].x = pRL_S[11].x;
            pRL_S[12].y = pRL_S[8].y + (pRL_S[3].y - pRL_S[11].y);

            // pRL_S[24] and pRL_S[25] sit on the outer flange-tip edges at the height of the
            // tip-fillet centres, where the straight edge ends and the arc begins.
            pRL_S[24].x = pRL_S[3].x;
            pRL_S[24].y = pRL_S[9].y;

            pRL_S[25].x = pRL_S[8].x;
            pRL_S[25].y = pRL_S[10].y;

            // Spurkranzrolle side outline around pSKR_S[0], at x offsets 0, B − A and −A, with
            // half-heights F/2, C/2 and D/2. The lower points repeat them below the centre by
            // subtracting F, C and D.
            pSKR_S[1].x = pSKR_S[0].x;
            pSKR_S[1].y = pSKR_S[0].y + spurkranzrolle.F / 2.0;

            pSKR_S[2].x = pSKR_S[1].x - spurkranzrolle.A + spurkranzrolle.B;
            pSKR_S[2].y = pSKR_S[1].y;

            pSKR_S[4].x = pSKR_S[2].x;
            pSKR_S[4].y = pSKR_S[0].y + spurkranzrolle.C / 2.0;

            pSKR_S[6].x = pSKR_S[0].x - spurkranzrolle.A;
            pSKR_S[6].y = pSKR_S[0].y + spurkranzrolle.D / 2.0;

            pSKR_S[7].x = pSKR_S[6].x;
            pSKR_S[7].y = pSKR_S[6].y - spurkranzrolle.D;

            pSKR_S[9].x = pSKR_S[4].x;
            pSKR_S[9].y = pSKR_S[4].y - spurkranzrolle.C;

            pSKR_S[11].x = pSKR_S[2].x;
            pSKR_S[11].y = pSKR_S[2].y - spurkranzrolle.F;

            pSKR_S[12].x = pSKR_S[1].x;
            pSKR_S[12].y = pSKR_S[11].y;

            // Gehäuse side outline with widths N and O. Its heights are copied from the front-view
            // points pG[1], pG[3], pG[6], pG[5] and pG[4], so both views line up.
            pG_S[1].x = pG_S[0].x - gehäuse.N / 2.0;
            pG_S[1].y = pG[1].y;

            pG_S[2].x = pG_S[0].x - gehäuse.O / 2.0;
            pG_S[2].y = pG_S[1].y;

            pG_S[3].x = pG_S[2].x;
            pG_S[3].y = pG[3].y;

            pG_S[4].x = pG_S[1].x;
            pG_S[4].y = pG_S[3].y;

            pG_S[5].x = pG_S[3].x;
            pG_S[5].y = pG[6].y;

            pG_S[6].x = pG_S[5].x;
            pG_S[6].y = pG[5].y;

            // pG_S[7], pG_S[8] and pG_S[10] land at +O/2, so the lines to them already span both
            // sides and are added later without mirroring.
            pG_S[7].x = pG_S[6].x + gehäuse.O;
            pG_S[7].y = pG_S[6].y;

            pG_S[8].x = pG_S[7].x;
            pG_S[8].y = pG_S[5].y;

            pG_S[9].x = pG_S[6].x;
            pG_S[9].y = pG[4].y;

            pG_S[10].x = pG_S[7].x;
            pG_S[10].y = pG_S[9].y;

            pG_S[11].x = pG_S[1].x;
            pG_S[11].y = pG[4].y;

            pG_S[12].x = pG_S[6].x;
            pG_S[12].y = pG_S[11].y;

            //#########################################################################################################

            pBL_S[1] = pRL_S[1];

            // The Befestigungslasche starts at the web's outer corner, taken from pRL_S[1], and
            // runs L outward with thickness t.
            pBL_S[2].x = pBL_S[1].x - befestigungslasche.L;
            pBL_S[2].y = pBL_S[1].y;

            pBL_S[3].x = pBL_S[2].x;
            pBL_S[3].y = pBL_S[2].y + befestigungslasche.t;

            pBL_S[4].x = pBL_S[1].x;
            pBL_S[4].y = pBL_S[3].y;

            //#########################################################################################################

            pVS_S[1].x = 0;
            // pVS_S[1] to pVS_S[4] form a band D2 high, centred at Y, from the axis to the web's
            // inner face at pRL_S[15].x. pVS_S[5] to pVS_S[8] continue it as a short step n
            // outward from the web's outer face.
            pVS_S[1].y = temprollenlager.Y + temprollenlager.D2 / 2.0;

            pVS_S[2].x = pRL_S[15].x;
            pVS_S[2].y = pVS_S[1].y;

            pVS_S[3].x = pVS_S[2].x;
            pVS_S[3].y = temprollenlager.Y - temprollenlager.D2 / 2.0;

            pVS_S[4].x = pVS_S[1].x;
            pVS_S[4].y = pVS_S[3].y;

            pVS_S[5].x = pRL_S[1].x;
            pVS_S[5].y = pVS_S[1].y;

            pVS_S[6].x = pVS_S[5].x - temprolle.n;
            pVS_S[6].y = pVS_S[5].y;

            pVS_S[7].x = pVS_S[6].x;
            pVS_S[7].y = pVS_S[6].y - temprollenlager.D2;

            pVS_S[8].x = pVS_S[5].x;
            pVS_S[8].y = pVS_S[7].y;

            // pVS_S[9] to pVS_S[14] outline a shape D1 high, from 2·nut.M beyond pVS_S[6] to the
            // lug's outer edge, with its outer corners chamfered by n.
            pVS_S[9].x = pVS_S[6].x - 2.0 * nut.M;
            pVS_S[9].y = temprollenlager.Y + temprollenlager.D1 / 2.0;

            pVS_S[10].x = pBL_S[3].x + temprolle.n;
            pVS_S[10].y = pVS_S[9].y;

            pVS_S[11].x = pBL_S[3].x;
            pVS_S[11].y = pVS_S[10].y - temprolle.n;

            pVS_S[12].x = pVS_S[11].x;
            pVS_S[12].y = temprollenlager.Y - temprollenlager.D1 / 2.0 + temprolle.n;

            pVS_S[13].x = pVS_S[10].x;
            pVS_S[13].y = pVS_S[12].y - temprolle.n;

            pVS_S[14].x = pVS_S[9].x;
            pVS_S[14].y = pVS_S[13].y;

            // Four nut positions at height Y: pM_S[1] at pVS_S[6].x, pM_S[2] one nut.M further
            // out, and pM_S[3] and pM_S[4] as their mirror images by negated x.
            pM_S[1].x = pVS_S[6].x;
            pM_S[1].y = temprollenlager.Y;

            pM_S[2].x = pM_S[1].x - nut.M;
            pM_S[2].y = pM_S[1].y;

            pM_S[3].x = -pM_S[1].x;
            pM_S[3].y = pM_S[1].y;

            pM_S[4].x = -pM_S[2].x;
            pM_S[4].y = pM_S[2].y;

            //#########################################################################################################

            pA_S[0].x = 0;
            // pA_S[1] is raised by sin 20° · (D/2 + n) above pR[0].y; with D = 20 and n = 2 that
            // is about 0.342 · 12 = 4.10.
            pA_S[0].y = pR[0].y;

            pA_S[1].x = pA_S[0].x;
            pA_S[1].y = pA_S[0].y + calcUnit.calcUnit.Sin360(20.0) * (tempGehäuse.D / 2.0 + temprolle.n);

            pA_S[2].x = pA_S[0].x - tempGehäuse.D / 2.0;
            pA_S[2].y = pA_S[0].y;

            pA_S[3].x = pA_S[2].x;
            pA_S[3].y = pA_S[1].y;

            //#########################################################################################################

            pSP_S[4].x = pSKR_S[6].x;
            // The pSP_S points lie on the top and bottom of the D2 band, at the x of the
            // Spurkranzrolle and Gehäuse edges. Lines drawn to them stop at the band, which leaves
            // gaps such as the one between pSP_S[4] and pSP_S[5].
            pSP_S[4].y = pVS_S[2].y;

            pSP_S[5].x = pSP_S[4].x;
            pSP_S[5].y = pVS_S[3].y;

            pSP_S[3].x = pSKR_S[1].x;
            pSP_S[3].y = pSP_S[4].y;

            pSP_S[6].x = pSP_S[3].x;
            pSP_S[6].y = pSP_S[5].y;

            pSP_S[2].x = pG_S[1].x;
            pSP_S[2].y = pSP_S[3].y;

            pSP_S[7].x = pSP_S[2].x;
            pSP_S[7].y = pSP_S[6].y;

            pSP_S[1].x = pG_S[2].x;
            pSP_S[1].y = pSP_S[2].y;

            pSP_S[8].x = pSP_S[1].x;
            pSP_S[8].y = pSP_S[7].y;

            //#########################################################################################################

            SetLayerColorLineTyp(Draw2D.LineTypes.FOR_PARTLINES);
            // U_Profile outline: the straight tip edges end at pRL_S[24] and pRL_S[25], and the
            // four arcs are the fillets, with start and end angles in radians derived from the
            // slope.
            AddMirrorXLine(pRL_S[24], pRL_S[3], pRL_S[0].x);
            AddMirrorXLine(pRL_S[3], pRL_S[2], pRL_S[0].x);
            AddMirrorXLine(pRL_S[2], pRL_S[1], pRL_S[0].x);
            AddMirrorXLine(pRL_S[1], pRL_S[8], pRL_S[0].x);
            AddMirrorXLine(pRL_S[8], pRL_S[25], pRL_S[0].x);

            AddMirrorXLine(pRL_S[15], pRL_S[17], pRL_S[0].x);

            AddMirrorXLine(pRL_S[11], pRL_S[14], pRL_S[0].x);
            AddMirrorXLine(pRL_S[12], pRL_S[18], pRL_S[0].x);

            AddMirrorXArc(pRL_S[9], temprollenlager.U_Profile.R2, calcUnit.calcUnit.Rad(270.0 + temprollenlager.U_Profile.slope), 0.0, pRL_S[0].x);

            AddMirrorXArc(pRL_S[10], temprollenlager.U_Profile.R2, 0.0, calcUnit.calcUnit.Rad(90.0 - temprollenlager.U_Profile.slope), pRL_S[0].x);

            AddMirrorXArc(pRL_S[13], temprollenlager.U_Profile.R1, calcUnit.calcUnit.Rad(90.0 + temprollenlager.U_Profile.slope), Math.PI, pRL_S[0].x);

            AddMirrorXArc(pRL_S[16], temprollenlager.U_Profile.R1, Math.PI, calcUnit.calcUnit.Rad(270.0 - temprollenlager.U_Profile.slope), pRL_S[0].x);

            AddMirrorXLine(pSKR_S[1], pSKR_S[2], pRL_S[0].x); 
            AddMirrorXLine(pSKR_S[2], pSKR_S[4], pRL_S[0].x); 
            AddMirrorXLine(pSKR_S[4], pSKR_S[6], pRL_S[0].x); 
            AddMirrorXLine(pSKR_S[6], pSP_S[4], pRL_S[0].x); 

            AddMirrorXLine(pSP_S[5], pSKR_S[7], pRL_S[0].x); 
            AddMirrorXLine(pSKR_S[7], pSKR_S[9], pRL_S[0].x); 
            AddMirrorXLine(pSKR_S[9], pSKR_S[11], pRL_S[0].x); 
            AddMirrorXLine(pSKR_S[11], pSKR_S[12], pRL_S[0].x); 
            AddMirrorXLine(pSKR_S[12], pSP_S[6], pRL_S[0].x); 

            AddMirrorXLine(pSP_S[3], pSKR_S[1], pRL_S[0].x); 

            AddMirrorXLine(pG_S[1], pG_S[2], pRL_S[0].x); 
            AddMirrorXLine(pG_S[3], pG_S[4], pRL_S[0].x); 

            AddMirrorXLine(pG_S[1], pSP_S[7], pRL_S[0].x);
            AddMirrorXLine(pG_S[4], pSP_S[2], pRL_S[0].x);
            AddMirrorXLine(pG_S[2], pSP_S[8], pRL_S[0].x);
            AddMirrorXLine(pG_S[3], pSP_S[1], pRL_S[0].x);


            // Horizontal Gehäuse lines are drawn only when they lie above the top of the D2 band
            // (pSP_S[2].y), so none of them crosses it.
            if (pSP_S[2].y < pG_S[11].y)
            {
                AddMirrorXLine(pG_S[11], pG_S[12], pRL_S[0].x);
            }
            AddMirrorXLine(pG_S[3], pG_S[5], pRL_S[0].x);
            AddLine(pG_S[5], pG_S[8]);

            if (pSP_S[2].y < pG_S[6].y)
            {
                AddLine(pG_S[6], pG_S[7]);
            }

            if (pSP_S[2].y < pG_S[9].y)
            {
                AddLine(pG_S[9], pG_S[10]);
            }

            // The circle and arc are centred on the axis, so they need no mirroring; the line pair
            // beside them is mirrored explicitly.
            AddCircle(pA_S[1], tempGehäuse.D / 2.0);
            AddArc(pA_S[0], tempGehäuse.D / 2.0, Math.PI, 0.0);
            AddMirrorXLine(pA_S[2], pA_S[3], pRL_S[0].x);

            AddMirrorXLine(pBL_S[1], pBL_S[2], pRL_S[0].x);
            AddMirrorXLine(pBL_S[2], pBL_S[3], pRL_S[0].x);
            AddMirrorXLine(pBL_S[3], pBL_S[4], pRL_S[0].x);


            //#########################################################################################################

            AddMirrorXLine(pVS_S[1], pVS_S[2], pRL_S[0].x);
            AddMirrorXLine(pVS_S[3], pVS_S[4], pRL_S[0].x);

            AddMirrorXLine(pVS_S[5], pVS_S[6], pRL_S[0].x);
            AddMirrorXLine(pVS_S[6], pVS_S[7], pRL_S[0].x);
            AddMirrorXLine(pVS_S[7], pVS_S[8], pRL_S[0].x);

            AddMirrorXLine(pVS_S[9], pVS_S[10], pRL_S[0].x);
            AddMirrorXLine(pVS_S[10], pVS_S[11], pRL_S[0].x);
            AddMirrorXLine(pVS_S[11], pVS_S[12], pRL_S[0].x);
            AddMirrorXLine(pVS_S[12], pVS_S[13], pRL_S[0].x);
            AddMirrorXLine(pVS_S[13], pVS_S[14], pRL_S[0].x);
            AddMirrorXLine(pVS_S[10], pVS_S[13], pRL_S[0].x);

            //#########################################################################################################

            pM_S[0].x = 0;
            pM_S[0].y = 0;

            // The factory's nut itself becomes the first of the four nuts, moved to pM_S[1] and
            // turned 270°; the other three are new front-view parts of the same Typ. The two
            // positions on the negative-x side face 270° and their mirrored pair faces 90°.
            nut.Position = pM_S[1];
            nut.Rotation = new Interface2D.Degree(270.0);
            fElements.Add((Draw2D.IDraw)nut);


            fElements.Add((Draw2D.IDraw)fPartFactory.CreatePart(new Draw2D.CreateParameter
            {
                TypeNo = nut.Typ,
                View = Interface2D.Views.Front,
                Position = pM_S[2],
                Angle = new Interface2D.Degree(270.0)
            }));

            fElements.Add((Draw2D.IDraw)fPartFactory.CreatePart(new Draw2D.CreateParameter
            {
                TypeNo = nut.Typ,
                View = Interface2D.Views.Front,
                Position = pM_S[3],
                Angle = new Interface2D.Degree(90.0)
            }));


            fElements.Add((Draw2D.IDraw)fPartFactory.CreatePart(new Draw2D.CreateParameter
            {
                TypeNo = nut.Typ,
                View = Interface2D.Views.Front,
                Position = pM_S[4],
                Angle = new Interface2D.Degree(90.0)
            }));


            // Side-view marks use an anchor at the origin and names such as pG_S0 or pVS_S3.
            pTR21.x = 0;
            pTR21.y = 0;

            for (int i = 0, loopTo8 = pG_S.Count - 1; i <= loopTo8; i++)
                AddMarkPoint(pTR21, pG_S[i], "pG_S" + i);
            for (int i = 0, loopTo9 = pRL_S.Count - 1; i <= loopTo9; i++)
                AddMarkPoint(pTR21, pRL_S[i], "pRL_S" + i);
            for (int i = 0, loopTo10 = pA_S.Count - 1; i <= loopTo10; i++)
                AddMarkPoint(pTR21, pA_S[i], "pA_S" + i);
            for (int i = 0, loopTo11 = pR_S.Count - 1; i <= loopTo11; i++)
                AddMarkPoint(pTR21, pR_S[i], "pR_S" + i);
            for (int i = 0, loopTo12 = pBL_S.Count - 1; i <= loopTo12; i++)
                AddMarkPoint(pTR21, pBL_S[i], "pBL_S" + i);
            for (int i = 0, loopTo13 = pSKR_S.Count - 1; i <= loopTo13; i++)
                AddMarkPoint(pTR21, pSKR_S[i], "pSKR_S" + i);
            for (int i = 0, loopTo14 = pSP_S.Count - 1; i <= loopTo14; i++)
                AddMarkPoint(pTR21, pSP_S[i], "pSP_S" + i);
            for (int i = 0, loopTo15 = pVS_S.Count - 1; i <= loopTo15; i++)
                AddMarkPoint(pTR21, pVS_S[i], "pVS_S" + i);
            for (int i = 0, loopTo16 = pM_S.Count - 1; i <= loopTo16; i++)
                AddMarkPoint(pTR21, pM_S[i], "pM_S" + i);

            }

        }
    }
}

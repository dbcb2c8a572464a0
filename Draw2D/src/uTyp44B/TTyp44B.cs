/*
 * Builds the 2D drawing geometry for one family of parts. MapDimsToProperties copies named
 * dimension values from Dims into fields. GenerateElements turns those fields into points, lines,
 * arcs and a circle, so it needs MapDimsToProperties to have run first; until then every field it
 * reads is 0.0. After calling the base implementation, GenerateElements takes one of two branches:
 * the side view, or any other view. Each branch puts the pipe centre at (0, fF), lays out one
 * half, hands each segment to a mirror helper with the axis pRundrohrMitte.x, and then adds centre
 * lines and labelled mark points. The nested Creator decides from a part number whether this class
 * builds the part.
 */
using System;
using Draw2D;
using Interface2D;
using uIntTyp44B;
using uPartInterfaces;

namespace uTyp44B
    {
    /// <summary>
    /// Part class whose drawing depends on the dimension fields below and on the viewMode value it
    /// branches on in GenerateElements.
    /// </summary>
    public class TTyp44B : uPart.TPart, IDraw, IPart, IDebug, ITyp44B
        {
        /// <summary>
        /// Private, so only code inside TTyp44B can construct it; here that is Creator.Create. It
        /// adds no setup of its own beyond the base constructor.
        /// </summary>
        private TTyp44B(IPartFactory PartFactory, ICreateParameter Parameter)
            : base(PartFactory, Parameter)
            {
            }

        protected override string TableName { get { return "Typ441"; } }

        /// <summary>
        /// Each of these fields is assigned only in MapDimsToProperties and is read by
        /// GenerateElements and by the getters below; the C# default of 0.0 stays until that
        /// mapping runs.
        /// </summary>
        private double fH; // Stahlhöhe
        private double fBb; // Flanschdurchmesser
        private double fT; // Materialstärke Flansch
        private double fN; // Einsenkung im Blech
        private double fCc; // Abstand Anfang der Krümmung bis Unterkante Band(berechnet)
        private double fDa; // Rohrdurchmesser
        private double fA; // Stahlbreite
        private double fB; // Stahlbreite am Rohr für Kettenangriff
        private double fC; // Abstand Anfang der Krümmung bis Oberkante Rundrohr
        private double fD; // Lochdurchmesser Fundamentverankerung
        private double fD1; // Äußerer Kopfdurchmesser einer Senkschraube
        private double fD3; // Lochdurchmesser für den Betonanker
        private double fF; // Abstand Rundrohrmitte bis unperforierte Unterkante Lochblech
        private double fU; // Stahlbreite am Verrohrungsanschluß
        private double fS; // Breite der perforierten Fuß
        private double fE_2; // Höhe des unteren perforierten Teils des Stahls
        private double fF_2; // Einbuchtung der perforierten Teile
        private double fK_2; // Länge des Zugringeinhängeteils am Rohr
        private double fL_2; // Abstand der Fuß von Rohrmitte
        private double fM_2; // Material
        private double fBl; // Band-Länge
        private double fKAS2; // Breite Flansch
        private double fGewicht; // Gewicht

        /// <summary>
        /// Read-only getters that return the mapped fields unchanged; nothing in this class writes
        /// the fields after MapDimsToProperties.
        /// </summary>
        public double H { get { return fH; } }
        public double Bb { get { return fBb; } }
        public double T { get { return fT; } }
        public double N { get { return fN; } }
        public double Cc { get { return fCc; } }
        public double Da { get { return fDa; } }
        public double A { get { return fA; } }
        public double B { get { return fB; } }
        public double C { get { return fC; } }
        public double D { get { return fD; } }
        public double D1 { get { return fD1; } }
        public double D3 { get { return fD3; } }
        public double F { get { return fF; } }
        public double U { get { return fU; } }
        public double S { get { return fS; } }
        public double E_2 { get { return fE_2; } }
        public double F_2 { get { return fF_2; } }
        public double K_2 { get { return fK_2; } }
        public double L_2 { get { return fL_2; } }
        public double M_2 { get { return fM_2; } }
        public double Bl { get { return fBl; } }
        public double KAS2 { get { return fKAS2; } }
        public double Gewicht { get { return fGewicht; } }

        /// <summary>
        /// Copies every dimension used by the drawing from Dims into a field. Single-letter keys
        /// are passed as char and longer keys as string, so the Dims indexer is used with both key
        /// types.
        /// </summary>
        protected override void MapDimsToProperties()
            {
            // fTypeNo and fE are not declared in this class but are filled here along with the
            // rest; "Typ" is the only value read as a string.
            fTypeNo = Dims["Typ"].AsString;
            fE = Dims['E'].AsFloat;
            fH = Dims['H'].AsFloat;
            fBb = Dims["Bb"].AsFloat;
            fT = Dims['T'].AsFloat;
            fN = Dims['N'].AsFloat;
            fCc = Dims["Cc"].AsFloat;
            fDa = Dims["Da"].AsFloat;
            fA = Dims['A'].AsFloat;
            fB = Dims['B'].AsFloat;
            fC = Dims['C'].AsFloat;
            fD = Dims['D'].AsFloat;
            fD1 = Dims["D1"].AsFloat;
            fD3 = Dims["D3"].AsFloat;
            fF = Dims['F'].AsFloat;
            fU = Dims['U'].AsFloat;
            fS = Dims['S'].AsFloat;
            fE_2= Dims["E_2"].AsFloat;
            fF_2 = Dims["F_2"].AsFloat;
            fK_2 = Dims["K_2"].AsFloat;
            fL_2 = Dims["L_2"].AsFloat;
            fM_2 = Dims["M_2"].AsFloat;
            fBl = Dims["Bl"].AsFloat;
            fKAS2 = Dims["KAS2"].AsFloat;
            fGewicht = Dims["Gewicht"].AsFloat;
            }

        /// <summary>
        /// Computes all coordinates as offsets from the pipe centre and then emits geometry. The
        /// drawing helpers are called in a fixed order: style first, then outline, then centre
        /// lines, then mark points.
        /// </summary>
        protected override void GenerateElements()
            {
            // Runs the base element generation before anything this class adds.
            base.GenerateElements();

            var pRundrohrMitte = new uTypes.Point2D(); // Rundrohrmitte beim Gebinde
            var pAnfangKruemmung = new uTypes.Point2D(); //Mittelpunkt der Rundung Anfang Kruemmung
            var pEndeKruemmung = new uTypes.Point2D(); //Mittelpunkt der Rundung Ende Kruemmung
            var pMitteZugring = new uTypes.Point2D(); //Mittelpunkt des Zugrings
            var pZugringEinhaengeteil = new uTypes.Point2D(); //Einhängeteil beim Zugring
            var pZugringEinhaengeteil2 = new uTypes.Point2D();
            var pBreiteZugring = new uTypes.Point2D(); //Breite des Zugrings
            var pZugringZu1 = new uTypes.Point2D(); //räumliche Enden des Zugrings
            var pZugringZu2 = new uTypes.Point2D(); //räumliche Enden des Zugrings
            var pMitteZugringEinhaengeteil = new uTypes.Point2D(); //Mitte des Einhängeteils
            var pZugringEinhaengeteilO = new uTypes.Point2D(); //obere Ende des Einhängeteil
            var pZugringEinhaengeteilUnten = new uTypes.Point2D(); //untere Ende des Einhängeteil
            var pStahlmitteKette = new uTypes.Point2D(); //Stahlmitte am Rohr
            var pZugringAngriff = new uTypes.Point2D(); //um die Symmetrie hin zu kriegen auf der einen Seite
            var pUnterkanteLochblech = new uTypes.Point2D(); //Unterkante Lochblech               
            var pStahlbreiteMitte = new uTypes.Point2D(); //Ende des Stahls
            var pZugringAngriff2 = new uTypes.Point2D(); //Ende des Stahls
            var pMitte = new uTypes.Point2D(); //Mitte der Zeichnung
            var pMitte2 = new uTypes.Point2D(); //umgedrehte Mitte der Zeichnung
            var pLeftO = new uTypes.Point2D(); //Ende des Stahls
            var pRightO = new uTypes.Point2D(); //Ende des Stahls
            var pLeftU = new uTypes.Point2D(); //Ende des Stahls
            var pRightU = new uTypes.Point2D(); //Ende des Stahls
            var pSenkschraubeMitte = new uTypes.Point2D(); //Mitte der Senkschraube
            var pSenkschraubeMitteRechts = new uTypes.Point2D();
            var pA2 = new uTypes.Point2D();
            var pBetonAnker = new uTypes.Point2D(); //Betonanker
            var pPositionBetonAnker = new uTypes.Point2D();
            var pA2O = new uTypes.Point2D();
            var pL2 = new uTypes.Point2D();
            var pL2L = new uTypes.Point2D();
            var pL2O = new uTypes.Point2D();
            var pB2 = new uTypes.Point2D();
            var pUnten = new uTypes.Point2D(); //Unten anstatt rechts
            var pUnten2 = new uTypes.Point2D(); //Unten anstatt links
            var pInternal1 = new uTypes.Point2D();
            var pInternal2 = new uTypes.Point2D();
            var pLochPfosten = new uTypes.Point2D();
            var pMitteRundung = new uTypes.Point2D();
            var pB11 = new uTypes.Point2D();
            var pB12 = new uTypes.Point2D();
            var pA2tempUnten = new uTypes.Point2D();
            var pA2tempUntenEnde = new uTypes.Point2D();
            var pInternal1Temp = new uTypes.Point2D();
            var pInternal1TempRight = new uTypes.Point2D();
            double dVersatz, Acos;
            var pRadiusRechts = new uTypes.Point2D();
            
            // Shared by both views. Example: fDa = 60 and fN = 2 give 30 - 6 = 24.
            dVersatz = fDa / 2.0 - 3.0 * fN;

            // Side view; every other viewMode value goes to the else branch.
            if (viewMode == Views.Side)
                {
                // Because the centre sits at y = fF, expressions of the form pRundrohrMitte.y - fF
                // - fE below reduce to -fE.
                pRundrohrMitte.x = 0.0;
                pRundrohrMitte.y = fF;

                var pBasis = new uTypes.Point2D();
                pBasis.x = pRundrohrMitte.x;
                // pBasis lies fE/2 below the pipe centre and is the first argument to every
                // AddMarkPoint call in this branch.
                pBasis.y = pRundrohrMitte.y - fE / 2.0;
                AddMarkPoint(pBasis, pRundrohrMitte, "pBasis");

                pMitteZugring.x = pRundrohrMitte.x;
                // Works out to y = 0, the point where the circle of radius fD3/2 is drawn and the
                // level of the screw centre line.
                pMitteZugring.y = pRundrohrMitte.y - fF;
                pMitteZugringEinhaengeteil.x = pRundrohrMitte.x;
                pMitteZugringEinhaengeteil.y = pRundrohrMitte.y - fD / 2.0;
                pStahlmitteKette.x = pRundrohrMitte.x;
                // Lowest reference point of the side view. Example: fE = 10, fDa = 60, fBl = 5 and
                // fD1 = 8 give y = -10 - 30 - 5 - 4 = -49.
                pStahlmitteKette.y = pRundrohrMitte.y - fF - fE - 0.5 * fDa - fBl - fD1 / 2.0;
                pZugringAngriff.x = pRundrohrMitte.x + fKAS2 / 2.0;
                // Top corner of the flange block, at half of fKAS2 to the right and fBb above y =
                // -fE + dVersatz; the next three points trace a box that is fT wide and fBb tall.
                pZugringAngriff.y = pRundrohrMitte.y - fF - fE + dVersatz + fBb;
                pBreiteZugring.x = pZugringAngriff.x + fT;
                pBreiteZugring.y = pZugringAngriff.y;
                pZugringZu1.x = pBreiteZugring.x;
                pZugringZu1.y = pBreiteZugring.y - fBb;
                pZugringZu2.x = pZugringAngriff.x;
                pZugringZu2.y = pZugringZu1.y;
                pAnfangKruemmung.x = pZugringAngriff.x;
                // This y, -fE + fCc, is shared by pUnterkanteLochblech and pZugringAngriff2.
                pAnfangKruemmung.y = pRundrohrMitte.y - fF - fE + fCc;
                pUnterkanteLochblech.x = pRundrohrMitte.x;
                pUnterkanteLochblech.y = pAnfangKruemmung.y;
                pZugringEinhaengeteilO.x = pZugringAngriff.x;
                // Midpoint between y = pRundrohrMitte.y - fD and pZugringAngriff.y. For example,
                // with those values at 20 and 4 the result is 20 - 16/2 = 12.
                pZugringEinhaengeteilO.y = pRundrohrMitte.y - fD - (pRundrohrMitte.y - fD - pZugringAngriff.y) / 2.0;
                pStahlbreiteMitte.x = pRundrohrMitte.x + fD / 2.0;
                pStahlbreiteMitte.y = pMitteZugringEinhaengeteil.y;
                // pStahlbreiteMitte is both an input and a ref output. Its preset, fD/2 to the
                // right of the circle centre, is what the helper receives, and whatever the helper
                // leaves in it is used as the arc end at the first arc call and as the line end
                // right after it.
                calcUnit.calcUnit.GetKreisTangente(fD / 2.0, pMitteZugringEinhaengeteil, pZugringEinhaengeteilO, pStahlbreiteMitte, ref pStahlbreiteMitte);
                pZugringAngriff2.x = pRundrohrMitte.x + fD1 / 2.0;
                pZugringAngriff2.y = pAnfangKruemmung.y;
                pEndeKruemmung.x = pZugringAngriff2.x;
                // Sits fBl above y = -fE, while pL2 below sits exactly at -fE.
                pEndeKruemmung.y = pRundrohrMitte.y - fF - fE + fBl;
                pL2.x = pZugringAngriff2.x;
                pL2.y = pRundrohrMitte.y - fF - fE;
                pZugringEinhaengeteil.x = pZugringAngriff2.x;
                pZugringEinhaengeteil.y = pRundrohrMitte.y - fF - fE - 0.5 * fDa - fBl;
                pMitte.x = pRundrohrMitte.x;
                pMitte.y = pEndeKruemmung.y;
                pA2.x = pRundrohrMitte.x + fB / 2.0;
                pA2.y = pEndeKruemmung.y;
                pRadiusRechts.x = pA2.x;
                pRadiusRechts.y = pL2.y;
                pA2O.x = pRundrohrMitte.x;
                pA2O.y = pL2.y;
                pB2.x = pRadiusRechts.x;
                pB2.y = pZugringEinhaengeteil.y;
                pBetonAnker.x = pRundrohrMitte.x;
                pBetonAnker.y = pStahlmitteKette.y - fD1 / 2.0;
                pZugringEinhaengeteilUnten.x = pZugringEinhaengeteil.x;
                pZugringEinhaengeteilUnten.y = pStahlmitteKette.y;
                pLeftU.x = pBreiteZugring.x;
                // Makes a strip 12 units tall centred at fE_2/2 above pAnfangKruemmung.y, from 6
                // above that centre to 6 below it. It reaches from pBreiteZugring.x to fU/2.
                pLeftU.y = pAnfangKruemmung.y + fE_2 / 2.0 + 6.0;
                pRightU.x = pRundrohrMitte.x + fU / 2.0;
                pRightU.y = pLeftU.y;
                pRightO.x = pRightU.x;
                pRightO.y = pLeftU.y - 12.0;
                pLeftO.x = pLeftU.x;
                pLeftO.y = pRightO.y;
                pUnten.x = pRundrohrMitte.x;
                // The vertical centre line runs from 20 above the pipe centre to 20 below
                // pBetonAnker.
                pUnten.y = pRundrohrMitte.y + 20.0;
                pUnten2.x = pRundrohrMitte.x;
                pUnten2.y = pBetonAnker.y - 20.0;
                // The horizontal centre line at pL2.y reaches 20 past ±fB/2 on each side; it is
                // drawn with AddLine, so it is not mirrored.
                pL2L.x = pRundrohrMitte.x - fB / 2.0 - 20.0;
                pL2L.y = pL2.y;
                pL2O.x = pRundrohrMitte.x + fB / 2.0 + 20.0;
                pL2O.y = pL2.y;
                // The screw centre line spans from -fD3 to +fD3, so it extends fD3/2 past the
                // circle of radius fD3/2 on each side. Example: fD3 = 14 gives a circle of radius
                // 7 and a line from -14 to 14.
                pSenkschraubeMitte.x = pRundrohrMitte.x - fD3;
                pSenkschraubeMitte.y = pMitteZugring.y;
                pSenkschraubeMitteRechts.x = pRundrohrMitte.x + fD3;
                pSenkschraubeMitteRechts.y = pMitteZugring.y;

                // Set before the outline calls, so the style change and the Add calls must stay in
                // this order; the centre lines further down switch it again.
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                //Zeichnung editieren
                AddMirrorXLine(pZugringAngriff, pBreiteZugring, pRundrohrMitte.x);
                AddMirrorXLine(pBreiteZugring, pZugringZu1, pRundrohrMitte.x);
                AddMirrorXLine(pZugringZu1, pZugringZu2, pRundrohrMitte.x);
                AddMirrorXLine(pZugringZu2, pAnfangKruemmung, pRundrohrMitte.x);
                AddMirrorXLine(pAnfangKruemmung, pUnterkanteLochblech, pRundrohrMitte.x);
                // Arc around pMitteZugringEinhaengeteil, bounded by the point computed by the
                // helper call above and by the pipe centre.
                AddMirrorXArcCenter2Points(pMitteZugringEinhaengeteil, pStahlbreiteMitte, pRundrohrMitte, pRundrohrMitte.x);
                AddMirrorXLine(pAnfangKruemmung, pZugringEinhaengeteilO, pRundrohrMitte.x);
                AddMirrorXLine(pZugringEinhaengeteilO, pStahlbreiteMitte, pRundrohrMitte.x);
                AddMirrorXLine(pZugringAngriff2, pEndeKruemmung, pRundrohrMitte.x);
                AddMirrorXLine(pL2, pZugringEinhaengeteilUnten, pRundrohrMitte.x);
                AddMirrorXLine(pMitte, pA2, pRundrohrMitte.x);
                AddMirrorXLine(pA2, pRadiusRechts, pRundrohrMitte.x);
                AddMirrorXLine(pRadiusRechts, pA2O, pRundrohrMitte.x);
                AddMirrorXLine(pRadiusRechts, pB2, pRundrohrMitte.x);
                AddMirrorXLine(pB2, pZugringEinhaengeteil, pRundrohrMitte.x);
                AddMirrorXArcCenter2Points(pStahlmitteKette, pBetonAnker, pZugringEinhaengeteilUnten, pRundrohrMitte.x);
                AddMirrorXLine(pLeftU, pRightU, pRundrohrMitte.x);
                AddMirrorXLine(pRightU, pRightO, pRundrohrMitte.x);
                AddMirrorXLine(pRightO, pLeftO, pRundrohrMitte.x);
                // Drawn once with AddCircle and not mirrored, because its centre lies on the axis.
                AddCircle(pMitteZugring, fD3 / 2.0);

                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                // Centre lines use unmirrored AddLine, because their end points already span both
                // sides of the axis.
                AddLine(pUnten, pUnten2);
                AddLine(pL2L, pL2O);
                AddLine(pSenkschraubeMitte, pSenkschraubeMitteRechts);

                // Every label is a fixed string; the other view reuses some of the same labels for
                // different points.
                AddMarkPoint(pBasis, pZugringAngriff, "p1");
                AddMarkPoint(pBasis, pBreiteZugring, "p2");
                AddMarkPoint(pBasis, pZugringZu1, "p3");
                AddMarkPoint(pBasis, pZugringZu2, "p4");
                AddMarkPoint(pBasis, pAnfangKruemmung, "p5");
                AddMarkPoint(pBasis, pUnterkanteLochblech, "p6");
                AddMarkPoint(pBasis, pZugringEinhaengeteilO, "p13");
                AddMarkPoint(pBasis, pStahlbreiteMitte, "p14");
                AddMarkPoint(pBasis, pZugringAngriff2, "p15");
                AddMarkPoint(pBasis, pEndeKruemmung, "p16");
                AddMarkPoint(pBasis, pL2, "p17");
                AddMarkPoint(pBasis, pZugringEinhaengeteil, "p18");
                AddMarkPoint(pBasis, pMitte, "p19");
                AddMarkPoint(pBasis, pA2, "p20");
                AddMarkPoint(pBasis, pRadiusRechts, "p21");
                AddMarkPoint(pBasis, pA2O, "p22");
                AddMarkPoint(pBasis, pB2, "p23");
                AddMarkPoint(pBasis, pBetonAnker, "p24");
                AddMarkPoint(pBasis, pZugringEinhaengeteilUnten, "p25");
                AddMarkPoint(pBasis, pLeftU, "p26");
                AddMarkPoint(pBasis, pRightU, "p27");
                AddMarkPoint(pBasis, pRightO, "p28");
                AddMarkPoint(pBasis, pLeftO, "p29");
                AddMarkPoint(pBasis, pMitteZugring, "pM1");
                AddMarkPoint(pBasis, pMitteZugringEinhaengeteil, "pM2");
                AddMarkPoint(pBasis, pStahlmitteKette, "pM3");
                AddMarkPoint(pBasis, pUnten, "p50");
                AddMarkPoint(pBasis, pUnten2, "p51");
                AddMarkPoint(pBasis, pL2L, "p52");
                AddMarkPoint(pBasis, pL2O, "p53");
                AddMarkPoint(pBasis, pSenkschraubeMitte, "p54");
                AddMarkPoint(pBasis, pSenkschraubeMitteRechts, "p55");
                }
            else
                {
                // Every view other than Side uses the same pipe centre and pBasis as the side
                // view, but a different outline.
                pRundrohrMitte.x = 0.0;
                pRundrohrMitte.y = fF;

                var pBasis = new uTypes.Point2D();
                pBasis.x = pRundrohrMitte.x;
                pBasis.y = pRundrohrMitte.y - fE / 2.0;
                AddMarkPoint(pBasis, pRundrohrMitte, "pBasis");

                pMitteZugring.x = pRundrohrMitte.x;
                // The pipe centre for this view sits at y = -fE; most points below are offsets
                // from it.
                pMitteZugring.y = pRundrohrMitte.y - fF - fE;
                // The outline starts at the pipe centre level and half of fS to the right, then
                // drops to the flange top at y = -fE + dVersatz + fBb.
                pZugringAngriff.x = pRundrohrMitte.x + fS / 2.0;
                pZugringAngriff.y = pRundrohrMitte.y;
                pZugringZu1.x = pZugringAngriff.x;
                // Same height as pZugringAngriff in the side view. pInternal2 below lies fBb
                // lower, at -fE + dVersatz.
                pZugringZu1.y = pMitteZugring.y + dVersatz + fBb;
                pZugringZu2.x = pRundrohrMitte.x;
                pZugringZu2.y = pZugringZu1.y;
                pInternal1.x = pRundrohrMitte.x + fH / 2.0;
                pInternal1.y = pZugringZu1.y;
                // Inset by fF_2 from the outer edge at fA/2. pB2 ends up 15 above pL2 at the same
                // x, because pL2.y = -fE + fCc + fE_2 and pB2.y adds 15.
                pB2.x = pRundrohrMitte.x + fA / 2.0 - fF_2;
                pB2.y = pMitteZugring.y + fCc + fE_2 + 15.0;
                pMitte.x = pB2.x;
                pMitte.y = pMitteZugring.y + fCc;
                pMitte2.x = pRundrohrMitte.x + fA / 2.0;
                pMitte2.y = pMitte.y;
                pA2.x = pMitte2.x;
                pA2.y = pZugringZu1.y - fBb + fN;
                // pInternal2 is fN inside the edge at fA/2; pA2 on that edge is fN higher, which
                // forms a chamfer from pA2 to pInternal2.
                pInternal2.x = pRundrohrMitte.x + fA / 2.0 - fN;
                pInternal2.y = pZugringZu1.y - fBb;
                pL2.x = pB2.x;
                pL2.y = pMitte.y + fE_2;
                pUnterkanteLochblech.x = pMitte2.x;
                pUnterkanteLochblech.y = pL2.y;
                pA2O.x = pRundrohrMitte.x;
                pA2O.y = pMitteZugring.y - fDa / 2.0;
                pEndeKruemmung.x = pRundrohrMitte.x;
                pEndeKruemmung.y = pA2O.y - fBl;
                pAnfangKruemmung.x = pRundrohrMitte.x + fDa / 2.0;
                pAnfangKruemmung.y = pMitteZugring.y;
                // Points of a band fBl wide beside the pipe. pZugringEinhaengeteilO is fBl right
                // of the pipe edge at fDa/2, and pStahlbreiteMitte is fBl above that edge.
                pZugringEinhaengeteilO.x = pAnfangKruemmung.x + fBl;
                pZugringEinhaengeteilO.y = pAnfangKruemmung.y;
                pStahlbreiteMitte.x = pAnfangKruemmung.x;
                pStahlbreiteMitte.y = pAnfangKruemmung.y + fBl;
                // pMitteZugringEinhaengeteil.x is fD1 less than this x, which puts it midway
                // between this point and pZugringEinhaengeteilO.
                pZugringEinhaengeteil.x = pZugringEinhaengeteilO.x + 2.0 * fD1;
                pZugringEinhaengeteil.y = pStahlbreiteMitte.y;
                pZugringEinhaengeteil2.x = pZugringEinhaengeteil.x;
                pZugringEinhaengeteil2.y = pMitteZugring.y;
                pMitteZugringEinhaengeteil.x = pRundrohrMitte.x + fDa / 2.0 + fBl + fD1;
                pMitteZugringEinhaengeteil.y = pStahlbreiteMitte.y;
                pZugringAngriff2.x = pMitteZugringEinhaengeteil.x;
                pZugringAngriff2.y = pInternal2.y;
                pBetonAnker.x = pMitteZugringEinhaengeteil.x - fD1;
                pBetonAnker.y = pStahlbreiteMitte.y;
                pPositionBetonAnker.x = pBetonAnker.x;
                pPositionBetonAnker.y = pInternal2.y;
                pLochPfosten.x = pRundrohrMitte.x;
                pLochPfosten.y = pEndeKruemmung.y - fD1;
                pMitteRundung.x = pRundrohrMitte.x + fDa / 2.0 + fBl + fD1;
                pMitteRundung.y = pMitteZugring.y;
                pUnten.x = pRundrohrMitte.x;
                pUnten.y = pRundrohrMitte.y + 20.0;
                pUnten2.x = pRundrohrMitte.x;
                // Equals pLochPfosten.y - 20, so the vertical centre line ends 20 below the lowest
                // hole point.
                pUnten2.y = pRundrohrMitte.y - fF - fE - fDa / 2.0 - fBl - fD1 - 20.0;
                pL2L.x = pRundrohrMitte.x - fA / 2.0 - 20.0;
                pL2L.y = pMitteZugring.y;
                pL2O.x = pRundrohrMitte.x + fA / 2.0 + 20.0;
                pL2O.y = pMitteZugring.y;
                pSenkschraubeMitte.x = pRundrohrMitte.x - fS;
                pSenkschraubeMitte.y = pRundrohrMitte.y - fF;
                pSenkschraubeMitteRechts.x = pRundrohrMitte.x + fS;
                pSenkschraubeMitteRechts.y = pRundrohrMitte.y - fF;


                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                // Each segment is given with the axis pRundrohrMitte.x; only the right-hand points
                // are computed.
                AddMirrorXLine(pRundrohrMitte, pZugringAngriff, pRundrohrMitte.x);
                AddMirrorXLine(pZugringAngriff, pZugringZu1, pRundrohrMitte.x);
                AddMirrorXLine(pZugringZu2, pInternal1, pRundrohrMitte.x);
                AddMirrorXLine(pInternal1, pB2, pRundrohrMitte.x);
                AddMirrorXLine(pB2, pMitte, pRundrohrMitte.x);
                AddMirrorXLine(pMitte, pMitte2, pRundrohrMitte.x);
                AddMirrorXLine(pMitte2, pA2, pRundrohrMitte.x);
                AddMirrorXLine(pA2, pInternal2, pRundrohrMitte.x);
                AddMirrorXLine(pL2, pUnterkanteLochblech, pRundrohrMitte.x);
                AddMirrorXLine(pUnterkanteLochblech, pMitte2, pRundrohrMitte.x);

                // pB12 and pB11 start at (0, 0) and receive the helper's results by ref. pB11 then
                // ends the segment from pInternal2, and both bound the arc around pMitteZugring.
                // pInternal2.y lies dVersatz above the pipe centre. Example: fDa = 60 and fN = 2
                // put it 24 above, inside the radius of 30.
                calcUnit.calcUnit.GetKreisGerade(0.0, pInternal2.y, pMitteZugring, fDa / 2.0, ref pB12, ref pB11);
                AddMirrorXLine(pInternal2, pB11, pRundrohrMitte.x);
                AddMirrorXArcCenter2Points(pMitteZugring, pB11, pB12, pRundrohrMitte.x);

                double pRadiusTemp;
                // Radius of the bend at pRadiusRechts. Example: fC = 100 and fDa = 60 give 50 - 30
                // = 20.
                pRadiusTemp = fC / 2.0 - fDa / 2.0;
                pA2tempUnten.x = pStahlbreiteMitte.x;
                pA2tempUnten.y = pStahlbreiteMitte.y - pRadiusTemp;
                pA2tempUntenEnde.x = pStahlbreiteMitte.x + pRadiusTemp;
                pA2tempUntenEnde.y = pStahlbreiteMitte.y;
                pRadiusRechts.x = pA2tempUntenEnde.x;
                pRadiusRechts.y = pA2tempUnten.y;
                // These points lie r - fBl from pRadiusRechts, one to its left and one above it,
                // where r is pRadiusTemp. With r = 20 and fBl = 5, the inner arc has radius 15 and
                // the outer arc has radius 20, so the band stays fBl wide.
                pInternal1Temp.x = pZugringEinhaengeteilO.x;
                pInternal1Temp.y = pZugringEinhaengeteilO.y - (pRadiusTemp - fBl);
                pInternal1TempRight.x = pZugringEinhaengeteilO.x + (pRadiusTemp - fBl);
                pInternal1TempRight.y = pZugringEinhaengeteilO.y;
                // Five mirrored arcs: two around the pipe centre and two around pRadiusRechts form
                // the outer and inner edges of the band, and the last arc around the pipe centre
                // passes through pLochPfosten.
                AddMirrorXArcCenter2Points(pMitteZugring, pA2O, pA2tempUnten, pRundrohrMitte.x);
                AddMirrorXArcCenter2Points(pRadiusRechts, pA2tempUntenEnde, pA2tempUnten, pRundrohrMitte.x);
                AddMirrorXArcCenter2Points(pMitteZugring, pEndeKruemmung, pInternal1Temp, pRundrohrMitte.x);
                AddMirrorXArcCenter2Points(pRadiusRechts, pInternal1TempRight, pInternal1Temp, pRundrohrMitte.x);
                AddMirrorXArcCenter2Points(pMitteZugring, pLochPfosten, pMitteRundung, pRundrohrMitte.x);
                AddMirrorXLine(pA2tempUntenEnde, pZugringEinhaengeteil, pRundrohrMitte.x);
                AddMirrorXLine(pInternal1TempRight, pZugringEinhaengeteil2, pRundrohrMitte.x);
                AddMirrorXLine(pZugringEinhaengeteil, pZugringEinhaengeteil2, pRundrohrMitte.x);
                AddMirrorXLine(pMitteZugringEinhaengeteil, pZugringAngriff2, pRundrohrMitte.x);
                // Finds the point on the radius-r circle around pRadiusRechts at pBetonAnker.x.
                // The ratio is (fBl - r)/r. Example: fBl = 5 and r = 20 give -0.75, so Acos ≈
                // 2.419 and Sin ≈ 0.661, which puts the point 13.23 above pRadiusRechts. If the
                // ratio falls outside [-1, 1], Math.Acos returns NaN.
                Acos = Math.Acos((pBetonAnker.x - pRadiusRechts.x) / pRadiusTemp);
                // Overwrites the y set earlier. Because Sin is non-negative on [0, π], the point
                // is never below pRadiusRechts; mark point p24 shows this new value.
                pBetonAnker.y = pRadiusRechts.y + pRadiusTemp * Math.Sin(Acos);
                AddMirrorXLine(pBetonAnker, pPositionBetonAnker, pRundrohrMitte.x);
                // Switched after all outline calls so the three lines below get the centre-line
                // style.
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                AddLine(pUnten, pUnten2);
                AddLine(pL2L, pL2O);
                AddLine(pSenkschraubeMitte, pSenkschraubeMitteRechts);

                AddMarkPoint(pBasis, pZugringAngriff, "p1");
                AddMarkPoint(pBasis, pZugringZu1, "p2");
                AddMarkPoint(pBasis, pZugringZu2, "p3");
                AddMarkPoint(pBasis, pInternal1, "p4");
                AddMarkPoint(pBasis, pB2, "p5");
                AddMarkPoint(pBasis, pMitte, "p6");
                AddMarkPoint(pBasis, pMitte2, "p7");
                AddMarkPoint(pBasis, pA2, "p8");
                AddMarkPoint(pBasis, pInternal2, "p9");
                AddMarkPoint(pBasis, pL2, "p13");
                AddMarkPoint(pBasis, pUnterkanteLochblech, "p14");
                AddMarkPoint(pBasis, pA2O, "p15");
                AddMarkPoint(pBasis, pEndeKruemmung, "p16");
                AddMarkPoint(pBasis, pAnfangKruemmung, "p17");
                AddMarkPoint(pBasis, pZugringEinhaengeteilO, "p18");
                AddMarkPoint(pBasis, pStahlbreiteMitte, "p19");
                AddMarkPoint(pBasis, pZugringEinhaengeteil, "p20");
                AddMarkPoint(pBasis, pZugringEinhaengeteil2, "p21");
                AddMarkPoint(pBasis, pMitteZugringEinhaengeteil, "p22");
                AddMarkPoint(pBasis, pZugringAngriff2, "p23");
                AddMarkPoint(pBasis, pBetonAnker, "p24");
                AddMarkPoint(pBasis, pPositionBetonAnker, "p25");
                AddMarkPoint(pBasis, pLochPfosten, "p26");
                AddMarkPoint(pBasis, pMitteRundung, "p27");
                AddMarkPoint(pBasis, pMitteZugring, "pM1");
                AddMarkPoint(pBasis, pUnten, "p50");
                AddMarkPoint(pBasis, pUnten2, "p51");
                AddMarkPoint(pBasis, pL2L, "p52");
                AddMarkPoint(pBasis, pL2O, "p53");
                AddMarkPoint(pBasis, pSenkschraubeMitte, "p54");
                AddMarkPoint(pBasis, pSenkschraubeMitteRechts, "p55");
                // Helper results and intermediate bend points are also marked, so the output of
                // the ref calls can be checked in the drawing.
                AddMarkPoint(pBasis, pB12, "p90");
                AddMarkPoint(pBasis, pB11, "p91");
                AddMarkPoint(pBasis, pRadiusRechts, "pRadius");
                AddMarkPoint(pBasis, pA2tempUnten, "p19Temp1");
                AddMarkPoint(pBasis, pA2tempUntenEnde, "p19Temp");
                AddMarkPoint(pBasis, pInternal1Temp, "p18Temp1");
                AddMarkPoint(pBasis, pInternal1TempRight, "p18Temp2");
                }
            }

        /// <summary>
        /// Factory that chooses this class by part number.
        /// </summary>
        public class Creator : PartCreatorBase, IPartCreatorFromType, IPartCreator
            {
            /// <summary>
            /// Requires at least six characters and checks characters by ordinal comparison.
            /// "441203" matches. "441250" fails because index 4 is '5'. "441204" fails because
            /// index 5 is not below '4'. A null PartNo throws on .Length.
            /// </summary>
            public override bool IsResponsibleFor(string PartNo)
                {
                if (PartNo.Length < 6)
                    {
                    return false;
                    }
                // Index 5 passes for '0' to '3' and also for any character with a lower code.
                return PartNo.StartsWith("44")
                && PartNo[4] != '5'
                && PartNo[5] < '4';
                }

            /// <summary>
            /// Applies the same check to Parameter.TypeNo before constructing the part.
            /// </summary>
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
                {
                if (IsResponsibleFor(Parameter.TypeNo))
                    {
                    return new TTyp44B(PartFactory, Parameter);
                    }
                // Returns null when the type number does not match, so callers have to handle a
                // null part.
                return null;
                }
            }
        }

    }

/*
 * Builds the 2D drawing of type-27 parts. The nested Creator accepts part numbers starting with
 * "27", and MapDimsToProperties copies the dimension table into fields. GenerateElements computes
 * a vertical chain of points that starts at a head part below the origin and climbs through bands,
 * a tongue and the post towards the foot, then draws that chain. The length L4 is sized so the
 * chain ends exactly at y = -fH1. Whether fAusf is zero, together with viewMode, decides which
 * foot points are computed and which lines, arcs and circles are drawn. Mark-point labels differ
 * from the variable names.
 */
using System;
using Draw2D;
using uPart;
using uPartInterfaces;
using uTypes;
using IDraw = Draw2D.IDraw;
using Interface2D;
using static calcUnit.calcUnit;



namespace uTyp27
{
    // 27 Pfosten für Streckmetall
    public class TTyp27: TPart, uPartInterfaces.IPart, uIntTyp27.ITyp27 {
    #region creator



                    public class Creator : PartCreatorBase, IPartCreatorFromType
                    {
                        public override bool IsResponsibleFor(string PartNo) // Artikelnummer;  z.B. "63-64435"
                        {
                            // The same rule as the other creators applies: at least six characters
                            // and the prefix "27". For example, "27-100" passes but "27-10" does
                            // not.
                            if (PartNo.Length < 6)
                                return false;
                            return PartNo.StartsWith("27");
                        }


                        public 	IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
                        {
                            if (!IsResponsibleFor(Parameter.TypeNo))
                                return null;
                            return new TTyp27(PartFactory, Parameter);
                        }
                    }

                #endregion

                #region fields

                double fA;		//	Länge des Kopfteiles
                double fC;		//	Länge der Aufbiegungen am Kopfteil, nur bei Ausf=0
                double fd3;		// Außendurchmesser des Sechrkant, nur bei Ausf=0
                double fF;		//	Höhe des Sechkant am Ende des Profiles, nur bei Ausf=0
                double fH;		//	Höhe des Kopfteiles
                double fR;		//	Kopfradius, nur bei Ausf=0
                double fSG;		//	Abstand der Aufbiegung zur Edelstahlelektrode
                /// <summary>
                /// GenerateElements only tests fAusf == 0, and every other value takes the second
                /// branch.
                /// </summary>
                int fAusf;		//	nue "0" = früher Typ 7, Arbeisstütze
                //								"1" = früher Typ 10, Schalungsstütze für Streckmetall
                double fB1;		// 	Breite des Beines, immer größer meinsH+fB1  !!!!!!!!!
                double fB2;		//	Länge des Pfosten
                double fH1;		//	Höhe des Winkels bei Ausf=1, nur bei Ausf=0
                double fDR1;		//	Stärke des Tigerbandes am Fuß
                double fDR2;		//	Stärke des Tigerbandes oben
                double fDR3;		//	Stärke des Tigerbandes am Kopf
                #endregion


                #region constructor / destructor

                private TTyp27(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter)

                {
                }

                #endregion






                #region publics

                protected override void MapDimsToProperties() // voe press un der File geladen wurde, Alle Paraneter von Dims an "meine Meldung übertragen    wg. Zugriff nua auf die Meldung
                {
                    fTypeNo = Dims["Typ"].AsString;
                    fE = Dims['E'].AsFloat;
                    fA = Dims['A'].AsFloat;
                    fC = Dims['C'].AsFloat;
                    fd3 = Dims["d3"].AsFloat;
                    fF = Dims['F'].AsFloat;
                    fH = Dims['H'].AsFloat;
                    fR = Dims['R'].AsFloat;
                    fSG = Dims["SG"].AsFloat;
                    fAusf = Dims["Ausf"].AsInteger;
                    fB1 = Dims["B1"].AsFloat;
                    fB2 = Dims["B2"].AsFloat;
                    fH1 = Dims["H1"].AsFloat;
                    fDR1 = Dims["DR1"].AsFloat;
                    fDR2 = Dims["DR2"].AsFloat;
                    fDR3 = Dims["DR3"].AsFloat;
                }

                protected override void GenerateElements()
                {
                    base.GenerateElements();

                    Point2D p0 = new Point2D(), p1 = new Point2D(), p3 = new Point2D(), p4 = new Point2D(), p5 = new Point2D(),
                            p6 = new Point2D(), p7 = new Point2D(), p8 = new Point2D(), p9 = new Point2D(), p10 = new Point2D(),
                            p11 = new Point2D(), p12 = new Point2D(), p13 = new Point2D(), p14 = new Point2D(), p15 = new Point2D(), p16 = new Point2D(),
                            p17 = new Point2D(), p18 = new Point2D(), p19 = new Point2D(), p20 = new Point2D(), p21 = new Point2D(), p22 = new Point2D(), p23 = new Point2D(),
                            p24 = new Point2D(), p25 = new Point2D(), p26 = new Point2D(), p27 = new Point2D(), p28 = new Point2D(),
                            p29 = new Point2D(), p30 = new Point2D(), p31 = new Point2D(), p40 = new Point2D(), p41 = new Point2D(),
                            p42 = new Point2D(), p43 = new Point2D(), p44 = new Point2D(), p45 = new Point2D(), p46 = new Point2D(), p47 = new Point2D(),
                            p1_1 = new Point2D(),p1_2 = new Point2D(), p1m = new Point2D(),
                            p2_1 = new Point2D(), p2_2 = new Point2D(), p2m = new Point2D(), p43S = new Point2D(), p45S = new Point2D(),
                            p1u = new Point2D(), pTan = new Point2D(), pTanS = new Point2D(), pDummy = new Point2D();

                    double RB2, LB2, RDR3, LDR3, RDR1, LDR1;

                    Point2D p33 = new Point2D();

                    // Left and right shares of each band have separate names, but all equal their
                    // dimension except RDR1, which is 0.2 * fDR3. Only RDR1 positions p10; the
                    // others feed L4 and the point chain.
                    LB2 = fB2;
                    RB2 = fB2;
                    LDR3 = fDR3;
                    RDR3 = fDR3;
                    LDR1 = fDR1;
                    RDR1 = 0.2 * fDR3;

                    // L4 is the length left for the band between p7 and p12: fE minus every other
                    // segment of the chain, so the chain from p3 ends exactly at p29.y = -fH1.
                    // Example: fE 1000, fH 40, fF 30, fH1 20, fB2 50, fDR3 20 and fDR1 30 give L4
                    // = 740. For p12 to lie above p7, the subtracted sizes must total less than
                    // fE.
                    double L4 = (fE - fH - fF - fH1 - LB2 - RB2 - RDR3 - LDR3 - LDR1);
                    double B4 = 10; // Ausrundung: lehnt sich an den Wert aus Delphi an ¨ (10)

                    // Fuß des Pfostens
                    p0.x = 0.0;
                    p0.y = 0.0;
                    p33.x = p0.x;
                    // p33 lies fE/2 below the origin and is the first argument of every
                    // AddMarkPoint call here.
                    p33.y = p0.y - fE / 2.0;
                    AddMarkPoint(p33,p0,"pBasis");

                    p3.x = p0.x;
                    // The head part lies below the origin. Its top p3 is at -fE + fF + fH and its
                    // bottom p5/p6 is fH lower; with the example values, p3.y is -930 and p5.y is
                    // -970.
                    p3.y = p0.y - fE + fF + fH;
                    p4.x = p3.x + fA / 2;
                    p4.y = p3.y;
                    p5.x = p4.x;
                    p5.y = p4.y - fH;
                    p6.x = p3.x;
                    p6.y = p5.y;

                    // ********************
                    // 	Tigerzunge unten
                    // ********************
                    p7.x = p3.x;
                    // From here the points climb: p7 = -900, p12 = -160, p14 = -140, p20 = -120
                    // and p22 = -70. With p29 at -fH1 = -20, the post spans -70 to -20, exactly
                    // fB2.
                    p7.y = p3.y + LDR1;
                    p8.x = p7.x + fDR1 / 2;
                    p8.y = p7.y;
                    p9.x = p8.x;
                    p9.y = p3.y;
                    // linker Halbkreis
                    p10.x = p7.x;
                    // p10 lies RDR1 below p7, that is 0.2 * fDR3, not a share of fDR1.
                    p10.y = p7.y - RDR1;
                    p11.x = p8.x;
                    p11.y = p10.y;

                    p12.x = p3.x + fDR2 / 2;
                    p12.y = p7.y + L4;
                    p13.x = p12.x;
                    p13.y = p7.y;

                    p14.x = p3.x;
                    p14.y = p12.y + RDR3;
                    // Half-widths differ by segment: fDR2/2 at p12, 0.75 * fDR3 outer and 0.4 *
                    // fDR3 inner at the tongue, and fDR3/2 at p20.
                    p15.x = p14.x + 0.75 * fDR3;
                    p15.y = p14.y;
                    p16.x = p15.x;
                    p16.y = p12.y;
                    // Zunge Mitte
                    p17.x = p3.x;
                    p17.y = p12.y;
                    p18.x = p14.x + 0.4 * fDR3;
                    p18.y = p14.y;
                    p19.x = p18.x;
                    p19.y = p17.y;
                    p20.x = p3.x + fDR3 / 2;
                    p20.y = p14.y + LDR3;
                    p21.x = p20.x;
                    p21.y = p14.y;

                    // Pfosten
                    p22.x = p3.x;
                    p22.y = p20.y + LB2;
                    // The post's outer half-width is 0.75 * fB2 and its slot edge 0.4 * fB2.
                    // p28/p29 at fB2/2 form a vertical from the post top p22.y to -fH1, where p30
                    // turns back to the axis.
                    p23.x = p22.x + 0.75 * fB2;
                    p23.y = p22.y;
                    p24.x = p23.x;
                    p24.y = p20.y;
                    // Pfostenschlitz
                    p25.x = p22.x;
                    p25.y = p20.y;
                    p26.x = p22.x + 0.4 * fB2;
                    p26.y = p22.y;
                    p27.x = p26.x;
                    p27.y = p25.y;
                    p28.x = p22.x + fB2 / 2;
                    p28.y = p22.y;
                    p29.x = p28.x;
                    p29.y = p0.y - fH1;
                    p30.x = p22.x;
                    p30.y = p29.y;

                    // Winkel
                    p1 = p0;
                    // pTan starts fB1/2 right of p1 and serves as both the seed and the ref result
                    // of GetKreisTangente, called with radius fB1/2, p1 and p29. pTanS is then
                    // derived from pTan relative to p0 and becomes the arc's other end below.
                    pTan.x = p1.x + fB1 / 2;
                    pTan.y = p1.y;
                    GetKreisTangente(fB1 / 2.0, p1, p29, pTan, ref pTan);
                    GetSpiegelYPunkt(p0, pTan, ref pTanS);

                    // p31 sits fSG/2 right of the axis at y = -fH1, and p40/p41 lie at fB1/2 above
                    // the origin. These three points are drawn only in front view.
                    p31.x = p3.x + fSG / 2;
                    p31.y = p30.y;
                    p40.x = p31.x;
                    p40.y = p0.y + fB1 / 2;
                    p41.x = p3.x;
                    p41.y = p40.y;

                    // For Ausf 0 in front view, p42 is fSG/2 right of the head bottom and p43 is
                    // fF + fB1/2 below it. In other views, p42 is fB1/2 right and p43 only fF
                    // below, and p1u, on the axis at p43.y, is the centre argument for the lower
                    // circle and arc.
                    if (fAusf == 0)
                    {
                        // SAD Stütze
                        if (viewMode == Views.Front) // View_Typ28
                        {
                            p42.x = p6.x + fSG / 2;
                            p42.y = p6.y;
                            p43.x = p42.x;
                            p43.y = p42.y - fF - fB1 / 2;
                            p44.x = p6.x;
                            p44.y = p43.y;
                        }
                        else
                        {
                            p42.x = p6.x + fB1 / 2;
                            p42.y = p6.y;
                            p43.x = p42.x;
                            p43.y = p42.y - fF;
                            GetSpiegelYPunkt(p0, p43, ref p43S);
                            p1u.x = p0.x;
                            p1u.y = p43.y;
                        }
                    }
                    else
                    {
                        // DAD Stütze
                        p42.x = p6.x + fB2 / 2;
                        // For non-zero Ausf, p42 is fB2/2 right of the head bottom, p43 is fF -
                        // fH1 below it, and p1u is on the axis fF below it. With the example
                        // values, p43.y is -980 and p1u.y is -1000.
                        p42.y = p6.y;
                        p43.x = p42.x;
                        p43.y = p42.y - fF + fH1;
                        p44.x = p6.x;
                        p44.y = p43.y;
                        p1u.x = p6.x;
                        p1u.y = p6.y - fF;

                        if (viewMode == Views.Front)
                        { // View_Typ28
                            // In front view, p45..p47 form a second step fSG/2 wide that drops fH1
                            // + fB1/2 from p44.
                            p45.x = p44.x + fSG / 2;
                            p45.y = p44.y;
                            p46.x = p45.x;
                            p46.y = p45.y - fH1 - fB1 / 2;
                            p47.x = p44.x;
                            p47.y = p46.y;
                        }
                        else
                        {
                            // In other views, p45 is seeded fB1/2 right of p1u and refined by
                            // GetKreisTangente using p43. Its counterpart p45S is taken relative
                            // to p0, and the two give the ends of the lower arc around p1u.
                            p45.x = p1u.x + fB1 / 2;
                            p45.y = p1u.y;
                            GetKreisTangente(fB1 / 2.0, p1u, p43, p45, ref p45);
                            GetSpiegelYPunkt(p0, p45, ref p45S);
                        } //View_Typ28
                    }  // DAD Stütze

                    // ********************
                    //      Draw the part
                    // ********************
                    SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                    // die Ecken des kopfteiles
                    abrunden(p3, p4, p5, p4, B4, ref pDummy, ref p1_1, ref p1_2, ref p1m);
                    // The second corner's outputs arrive as p2_2 then p2_1. This makes p2_2 the
                    // point joined to p1_2 along edge p4-p5, and p2_1 the point joined to p6.
                    abrunden(p4, p5, p6, p5, B4, ref pDummy, ref p2_2, ref p2_1, ref p2m);

                    // The straight edges stop at the rounding points. Arcs of radius B4 around p1m
                    // (0 to π/2) and p2m (3π/2 to 0) close the corners, each with p0.x as the
                    // mirror argument.
                    AddMirrorXLine(p3, p1_1, p0.x);
                    AddMirrorXLine(p1_2, p2_2, p0.x);
                    AddMirrorXLine(p2_1, p6, p0.x);
                    AddMirrorXArc(p1m, B4, 0.0, Math.PI / 2.0, p0.x);
                    AddMirrorXArc(p2m, B4, 3.0 * Math.PI / 2.0, 0.0, p0.x);

                    // Kopfteil
                    AddMirrorXLine(p7, p8, p0.x);
                    AddMirrorXLine(p8, p9, p0.x);
                    AddMirrorXLine(p10, p11, p0.x);
                    AddMirrorXLine(p12, p13, p0.x);
                    // Tigerzunge
                    AddMirrorXLine(p14, p15, p0.x);
                    AddMirrorXLine(p15, p16, p0.x);
                    AddMirrorXLine(p16, p17, p0.x);
                    AddMirrorXLine(p18, p19, p0.x);
                    AddMirrorXLine(p20, p21, p0.x);
                    // Pfosten
                    AddMirrorXLine(p22, p23, p0.x);
                    AddMirrorXLine(p23, p24, p0.x);
                    AddMirrorXLine(p24, p25, p0.x);
                    AddMirrorXLine(p26, p27, p0.x);
                    AddMirrorXLine(p28, p29, p0.x);
                    AddMirrorXLine(p29, p30, p0.x);


                    // Front view draws the foot as straight steps. Other views draw the line to
                    // pTan, the arc around p1 from pTan to pTanS, and two circles of diameter fd3
                    // at p1 and p1u.
                    if (viewMode == Views.Front)
                    {
                        // Breite des Fußes
                        AddMirrorXLine(p31, p40, p0.x);
                        AddMirrorXLine(p40, p41, p0.x);
                        if (fAusf == 0)
                        { // Bogen links und rechts
                            AddMirrorXLine(p42, p43, p0.x);
                            AddMirrorXLine(p43, p44, p0.x);
                        }
                        else
                        { // Bogen links und rechts
                            AddMirrorXLine(p42, p43, p0.x);
                            AddMirrorXLine(p43, p44, p0.x);
                            AddMirrorXLine(p45, p46, p0.x);
                            AddMirrorXLine(p46, p47, p0.x);
                        }
                        AddMarkPoint(p33,p46,"p44");
                        AddMarkPoint(p33,p47,"p45");
                        AddMarkPoint(p33,p40,"p30");
                    }
                    else
                    {
                        // View_Typ28
                        AddMirrorXLine(p29, pTan, p0.x);
                        AddArcCenter2Points(p1, pTan, pTanS);
                        AddCircle(p1, fd3 / 2);
                        AddCircle(p1u, fd3 / 2);

                        if (fAusf == 0)
                        {
                            AddMirrorXLine(p42, p43, p0.x);
                            // Ausf 0 closes the lower end with an arc around p1u between p43S and
                            // p43.
                            AddArcCenter2Points(p1u, p43S, p43);
                            AddMarkPoint(p33,p43S,"p41S");
                        }
                        else
                        { // View_Typ28
                            AddMirrorXLine(p42, p43, p0.x);
                            AddMirrorXLine(p43, p44, p0.x);
                            AddMirrorXLine(p43, p45, p0.x);
                            AddArcCenter2Points(p1u, p45S, p45);
                            AddMarkPoint(p33,p45S,"p43S");
                            AddMarkPoint(p33,p1,"pM3");
                            AddMarkPoint(p33,p1u,"pM3u");
                            AddMarkPoint(p33,pTan,"p28");
                            AddMarkPoint(p33,pTanS,"p28_S");
                        } //View_Typ28
                    }


                    // Labels lag the variable names: p3 is "p0", p31 is "p29" and p42 is "p40".
                    // Look a label up here rather than inferring it from the variable.
                    AddMarkPoint(p33,p3,"p0");
                    AddMarkPoint(p33,p4,"p1");
                    AddMarkPoint(p33,p5,"p2");
                    AddMarkPoint(p33,p6,"p3");
                    AddMarkPoint(p33,p7,"p4");
                    AddMarkPoint(p33,p8,"p5");
                    AddMarkPoint(p33,p9,"p6");
                    AddMarkPoint(p33,p10,"p7");
                    AddMarkPoint(p33,p11,"p8");
                    AddMarkPoint(p33,p12,"p9");
                    AddMarkPoint(p33,p13,"p10");
                    AddMarkPoint(p33,p14,"p11");
                    AddMarkPoint(p33,p15,"p12");
                    AddMarkPoint(p33,p16,"p13");
                    AddMarkPoint(p33,p17,"p14");
                    AddMarkPoint(p33,p18,"p15");
                    AddMarkPoint(p33,p19,"p16");
                    AddMarkPoint(p33,p20,"p17");
                    AddMarkPoint(p33,p21,"p18");
                    AddMarkPoint(p33,p22,"p19");
                    AddMarkPoint(p33,p23,"p20");
                    AddMarkPoint(p33,p24,"p21");
                    AddMarkPoint(p33,p25,"p22");
                    AddMarkPoint(p33,p26,"p23");
                    AddMarkPoint(p33,p27,"p24");
                    AddMarkPoint(p33,p28,"p25");
                    AddMarkPoint(p33,p29,"p26");
                    AddMarkPoint(p33,p30,"p27");
                    AddMarkPoint(p33,p31,"p29");
                    AddMarkPoint(p33,p41,"p31");
                    AddMarkPoint(p33,p42,"p40");
                    AddMarkPoint(p33,p43,"p41");
                    AddMarkPoint(p33,p44,"p42");
                    AddMarkPoint(p33,p45,"p43");
                    AddMarkPoint(p33,p1_1,"p1_1");
                    AddMarkPoint(p33,p1_2,"p1_2");
                    AddMarkPoint(p33,p1m,"p1m");
                    AddMarkPoint(p33,p2_1,"p2_1");
                    AddMarkPoint(p33,p2_2,"p2_2");
                    AddMarkPoint(p33,p2m,"p2m");
                }

                #endregion




                #region IPart values

                #endregion

                #region extended publics
                #endregion

                #region privates



                public double A => fA;

                public double C => fC;

                public double d3 => fd3;

                public double F => fF;

                public double H => fH;

                public double R => fR;

                public double SG => fSG;

                public int Ausf => fAusf;
                public double B1 => fB1;

                public double B2 => fB2;

                public double H1 => fH1;

                public double DR1 => fDR1;

                public double DR2 => fDR2;

                public double DR3 => fDR3;
                #endregion
    }
}

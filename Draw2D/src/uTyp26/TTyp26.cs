/*
 * Builds the 2D drawing of type-26 parts. A nested Creator accepts part numbers starting with "26"
 * and constructs the part. MapDimsToProperties copies the dimension table into fields, and
 * GenerateElements turns those fields into outline lines, two nut sub-parts, a centre line, named
 * mark points and, in side view, a set of fixed-size rectangles. The y values fB and fX are not
 * taken from the table directly: each is its table value plus a block offset, and setting BlockPos
 * recomputes both and regenerates the drawing. Only the right half of the outline is computed, and
 * every outline call gets p0.x as its mirror argument.
 */
using System;
using Draw2D;
using uPart;
using uPartInterfaces;
using uTypes;
using IDraw = Draw2D.IDraw;
using Interface2D;
using uIntTyp26;
using uIntTyp63;


namespace uTyp26
{
    // 26 Sperrballen UP
    public class TTyp26: TPart, IPart, uIntTyp26.ITyp26, IPart_BlockPos {
    #region creator



                    /// <summary>
                    /// Checks the part-number prefix to decide whether this type applies, then
                    /// builds the part. Create returns null instead of a part when that check
                    /// fails.
                    /// </summary>
                    public class Creator : PartCreatorBase, IPartCreatorFromType
                    {
                        public override bool IsResponsibleFor(string PartNo) // Artikelnummer;  z.B. "63-64435"
                        {
                            // Numbers shorter than six characters are rejected before the prefix
                            // test, so "26-123" is accepted but "26-12" is not. PartNo must not be
                            // null, because Length is read first.
                            if (PartNo.Length < 6)
                                return false;
                            return PartNo.StartsWith("26");
                        }


                        public 	IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
                        {
                            if (!IsResponsibleFor(Parameter.TypeNo))
                                return null;
                            return new TTyp26(PartFactory, Parameter);
                        }
                    }

                #endregion

                #region fields

                //Länge des Mittelteiles
                double fA;
                //Gesamtlänge
                double fB;
                //Höhe des Bogens
                double fH;
                //Ansatz des Bogens von unten
                double fX;

                //	Außendurchmesser der MutterTyp63
                int fD2;
                //for the big part
                double fBlockPos;
                /// <summary>
                /// These are the table values of B and X before the block offset. They are kept so
                /// that each BlockPos change adds to them, not to the already shifted fB and fX.
                /// </summary>
                double fB_Block0;
                double fX_Block0;
                #endregion


                #region constructor / destructor

                private TTyp26(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter)

                {
                }

                #endregion

                #region publics
                #endregion


                #region IPart-Implementation


                protected override void MapDimsToProperties() // voe press un der File geladen wurde, Alle Paraneter von Dims an "meine Meldung übertragen    wg. Zugriff nua auf die Meldung
                {
                    fTypeNo = Dims["Typ"].AsString;
                    fB_Block0 = Dims['B'].AsFloat;
                    fX_Block0 = Dims['X'].AsFloat;
                    // This must follow the two reads above, because it derives fB and fX from
                    // fB_Block0 and fX_Block0. Example: B 100, X 40 and offset 15 give fB 115 and
                    // fX 55.
                    InternalSetBlockPos(Parameter1);
                    fA = Dims['A'].AsFloat;
                    fH = Dims['H'].AsFloat;
                    fD2 = Dims["D2"].AsInteger;
                }

                protected override void GenerateElements()
                {
                    base.GenerateElements();

                    Point2D p0 = new Point2D(), p1 = new Point2D(), p2 = new Point2D(), p3 = new Point2D(), p4 = new Point2D(),
                    p5 = new Point2D(), p6 = new Point2D(), p7 = new Point2D(), p8 = new Point2D(), p9 = new Point2D(),
                    p10 = new Point2D(), p11 = new Point2D(), p12 = new Point2D(), p13 = new Point2D(), p19 = new Point2D(),
                    p20 = new Point2D(), p21 = new Point2D(), p22 = new Point2D(), p23 = new Point2D(), p24 = new Point2D(),
                    p25 = new Point2D(), p26 = new Point2D(), p27 = new Point2D();

                    double D2;
                    Point2D p30 = new Point2D();
                    // Nippel
                    // Standardwerte
                    D2 = fD2;

                    p0.x = 0.0;
                    p0.y = 0.0;
                    p30.x = p0.x;
                    // p30 lies fH/2 below the origin and is the reference passed first to every
                    // AddMarkPoint call in this method.
                    p30.y = p0.y - fH / 2.0;
                    AddMarkPoint(p30,p0,"pBasis");

                    // p1..p4 outline a block fH high and fA/2 wide right of the axis, running from
                    // y 0 up to fH.
                    p1.x = p0.x;
                    p1.y = p0.y + fH;
                    p2.x = p1.x + fA / 2;
                    p2.y = p1.y;
                    p3.x = p2.x;
                    p3.y = p0.y;
                    p4.x = p1.x;
                    p4.y = p3.y;
                    // Innengewinde
                    p5.x = p0.x;
                    p5.y = p0.y + fB;
                    // p5..p7 form a horizontal edge at height fB that reaches the full D2 to the
                    // right, then drops back to the block top at fH.
                    p6.x = p5.x + D2;
                    p6.y = p5.y;
                    p7.x = p6.x;
                    p7.y = p1.y;

                    // Anfang Draufsicht
                    // TYP63 rechts
                    ITyp63 tNut1 = (ITyp63)fElements.Add((IDraw)fPartFactory.CreateNutByOD(D2));
                    // TYP63 links dazu
                    ITyp63 tNut2 = (ITyp63)fElements.Add((IDraw)fPartFactory.CreateNutByOD(D2));

                    p10.x = p0.x;
                    // The nuts are stacked upward from the fB edge in steps of tNut1.M. With fB
                    // 115 and M 10, tNut1 sits at y 125 and tNut2 at y 135.
                    p10.y = p5.y + tNut1.M;
                    tNut1.Position = p10;

                    p11.x = p0.x;
                    p11.y = p10.y + tNut1.M;
                    tNut2.Position = p11;

                    p8.x = p0.x;
                    // p8..p13 are based on fX and the nut heights, so they also move with
                    // BlockPos. p9 and p13 lie D2/2 right of the axis, and p13 is at the second
                    // nut's height.
                    p8.y = p0.y + fX;
                    p9.x = p8.x + D2/2;
                    p9.y = p8.y;
                    p13.x = p9.x;
                    p13.y = p11.y;
                    p12.x = p0.x;
                    // The centre line runs from 20 above p8 down to 20 below the base, that is
                    // from fX + 20 to -20.
                    p12.y = p8.y + 20;
                    p19.x = p12.x;
                    p19.y = p4.y - 20;

                    // ********************
                    // *** Draw the Part ***
                    // ********************
                    SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                    AddMirrorXLine(p1, p2, p0.x);
                    AddMirrorXLine(p2, p3, p0.x);
                    AddMirrorXLine(p3, p4, p0.x);
                    AddMirrorXLine(p5, p6, p0.x);
                    AddMirrorXLine(p6, p7, p0.x);
                    // Kopf der Mutter Draufsicht
                    AddMirrorXLine(p8, p9, p0.x);
                    AddMirrorXLine(p9, p13, p0.x);

                    fElements.Add((IDraw)tNut1);
                    fElements.Add((IDraw)tNut2);
                    SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                    AddLine(p12, p19);

                    // Labels are offset from the variable names: p1 is published as "p0", p13 as
                    // "p9" and p12 as "p50". Find a point by its label here, not by its variable.
                    AddMarkPoint(p30,p1,"p0");
                    AddMarkPoint(p30,p2,"p1");
                    AddMarkPoint(p30,p3,"p2");
                    AddMarkPoint(p30,p4,"p3");
                    AddMarkPoint(p30,p5,"p4");
                    AddMarkPoint(p30,p6,"p5");
                    AddMarkPoint(p30,p7,"p6");
                    AddMarkPoint(p30,p8,"p7");
                    AddMarkPoint(p30,p9,"p8");
                    AddMarkPoint(p30,p13,"p9");
                    AddMarkPoint(p30,p12,"p50");
                    AddMarkPoint(p30,p19,"p51");
                    AddMarkPoint(p30,p10,"pEinTyp63_1");
                    AddMarkPoint(p30,p11,"pEinTyp63_2");
          

                    // **** BOM ****
                    if (viewMode == Views.Side)
                    {
                        // Side view only. These frames have fixed sizes that do not scale with the
                        // part; only their y follows the block top. With fH 50, the first
                        // rectangle is (-63,35)-(63,-55) and the second (68,30)-(128,-40), with a
                        // vertical line at x 80 and a horizontal line at y -20 from x 80 to 128.
                        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                        p20.x = -63;
                        p20.y = p1.y - 15;
                        p21.x = 63;
                        p21.y = p20.y - 90;
                        AddRectAngle(p20, p21);

                        p22.x = p21.x + 5;
                        p22.y = p20.y - 5;
                        p23.x = p22.x + 60;
                        p23.y = p22.y - 70;
                        AddRectAngle(p22, p23);

                        p24.x = p22.x + 12;
                        p24.y = p22.y;
                        p25.x = p24.x;
                        p25.y = p23.y;
                        AddLine(p24, p25);

                        p26.x = p24.x;
                        p26.y = p25.y + 20;
                        p27.x = p23.x;
                        p27.y = p26.y;
                        AddLine(p26, p27);

                        AddMarkPoint(p30,p20,"p21");
                        AddMarkPoint(p30,p21,"p22");
                        AddMarkPoint(p30,p22,"p23");
                        AddMarkPoint(p30,p23,"p24");
                        AddMarkPoint(p30,p24,"p25");
                        AddMarkPoint(p30,p25,"p26");
                        AddMarkPoint(p30,p26,"p27");
                        AddMarkPoint(p30,p27,"p28");
                    }

           
                }

                #endregion

                #region IPart values

                #endregion

                #region extended publics
                #endregion

                #region privates

                #endregion

                public double A => fA;

                public double B => fB;

                public double H => fH;

                public double X => fX;

                public double D2 => fD2;

    /// <summary>
    /// Setting BlockPos rederives fB and fX from the stored table values and rebuilds the elements
    /// at once. Setting 15 and then 20 gives fB = B + 20, not B + 35.
    /// </summary>
    public double BlockPos {
                        get => fBlockPos;
                        set {
                            InternalSetBlockPos(value);
                            GenerateElements();
                        }
                    }

                    void InternalSetBlockPos(double v) {
                        fBlockPos = v;
                        fB = fB_Block0 + v;
                        fX = fX_Block0 + v;
                    }
    }
}

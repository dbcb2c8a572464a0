/*
 * Builds the 2D drawing of type-28 parts. The nested Creator accepts part numbers starting with
 * "28", and MapDimsToProperties copies the dimension table into fields. GenerateElements computes
 * the right half of the outline and passes p19.x as the mirror argument to every outline call. It
 * stacks a foot at the bottom, a part up to fH, three tongue lines and a head whose top is at fE.
 * It then adds a centre line, mark points and, in side view only, fixed-size rectangles.
 */
using System;
using Draw2D;
using uPart;
using uPartInterfaces;
using uTypes;
using IDraw = Draw2D.IDraw;
using Interface2D;
using static calcUnit.calcUnit;



namespace uTyp28
{
    // 28 Schalung für Strassen
    public class TTyp28: TPart, uPartInterfaces.IPart, uIntTyp28.ITyp28 {
    #region creator



                    public class Creator : PartCreatorBase, IPartCreatorFromType
                    {
                        public override bool IsResponsibleFor(string PartNo) // Artikelnummer;  z.B. "63-64435"
                        {
                            // A number needs at least six characters and the prefix "28", so a
                            // shorter number such as "28-10" is rejected before the prefix test.
                            if (PartNo.Length < 6)
                                return false;
                            return PartNo.StartsWith("28");
                        }


                        public 	IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
                        {
                            if (!IsResponsibleFor(Parameter.TypeNo))
                                return null;
                            return new TTyp28(PartFactory, Parameter);
                        }
                    }

                #endregion

                #region fields

                double fA; // Länge des Paneels
                double fB; // Länge Beinteil
                double fD; // Länge Schalungskopf
                double fH; // Höhe Schalungskopf
                double fS; // Länge Schrägen

                #endregion


                #region constructor / destructor

                private TTyp28(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter)

                {
                }

                #endregion


                #region publics

                protected override void GenerateElements()
                {
                    base.GenerateElements();

                    Point2D p0 = new Point2D(), p1 = new Point2D(), p2 = new Point2D(), p3 = new Point2D(), p4 = new Point2D(),
                            p5 = new Point2D(), p6 = new Point2D(), p7 = new Point2D(), p8 = new Point2D(), p9 = new Point2D(),
                            p10 = new Point2D(), p11 = new Point2D(), p12 = new Point2D(), p13 = new Point2D(),
                            p14 = new Point2D(), p15 = new Point2D(),
                            p16 = new Point2D(), p17 = new Point2D(), p18 = new Point2D(), p19 = new Point2D(),
                            p20 = new Point2D(), p21 = new Point2D(), p22 = new Point2D(), p23 = new Point2D(), p24 = new Point2D(),
                            p25 = new Point2D(), p26 = new Point2D(), p27 = new Point2D(), p28 = new Point2D(), p29 = new Point2D();

                    double A3;

                    Point2D p30 = new Point2D();

                    // A3 = 0.18 * fD sets the tongue spacing; for example, fD 100 gives 18,
                    // placing the three tongue lines at 9, 27 and 45 right of the axis. The
                    // outermost line is at 0.45 * fD, so it stays inside the head half-width fD/2
                    // for any positive fD.
                    A3 = 0.9 * fD / 5.0;

                    // Stütze
                    p19.x = 0;
                    p19.y = 0;
                    p30.x = p19.x;
                    // p30 lies fE/2 below the origin and is the reference passed first to every
                    // AddMarkPoint call.
                    p30.y = p19.y - fE / 2.0;
                    AddMarkPoint(p30,p19,"pBasis"); // für Bemassung am TypeView

                    // Stütze
                    p0.x = p19.x;
                    // p0..p2 outline a part fA/2 wide from its top at fH down to fS. fS is reused
                    // below both as the foot height and as the head depth under fE.
                    p0.y = p19.y + fH;

                    p1.x = p0.x + fA / 2;
                    p1.y = p0.y;

                    p2.x = p1.x;
                    p2.y = p19.y + fS;

                    p3.x = p0.x;
                    p3.y = p2.y;

                    // Beinteil

                    p4.x = p0.x + fB / 2;
                    // The foot p3..p6 is fB/2 wide and runs from y fS down to 0.
                    p4.y = p2.y;

                    p5.x = p4.x;
                    p5.y = p19.y;

                    p6.x = p0.x;
                    p6.y = p5.y;

                    // Unterseite
                    p7.x = p2.x + (p4.x - p2.x) / 2;
                    // p7/p8 split the step between the fA and fB widths. For example, fA 200 and
                    // fB 300 give p2.x 100, p4.x 150 and p7.x 125.
                    p7.y = p2.y;

                    p8.x = p7.x;
                    p8.y = p5.y;

                    // Kopfteil
                    p9.x = p19.x;
                    // The head top is at the full fE and its bottom p11/p12 is fS lower. The
                    // tongues hang from there down to fH.
                    p9.y = p19.y + fE;

                    p10.x = p9.x + fD / 2;
                    p10.y = p9.y;

                    p11.x = p10.x;
                    p11.y = p10.y - fS;

                    p12.x = p9.x;
                    p12.y = p11.y;

                    // linke Zunge
                    p13.x = p12.x + A3 / 2;
                    p13.y = p12.y;

                    p14.x = p13.x;
                    p14.y = p0.y;

                    p15.x = p13.x + A3;
                    p15.y = p13.y;

                    p16.x = p15.x;
                    p16.y = p14.y;

                    p17.x = p15.x + A3;
                    p17.y = p15.y;

                    p18.x = p17.x;
                    p18.y = p16.y;

                    p20.x = p19.x;
                    // The centre line spans from 20 above the head top to 20 below the base.
                    p20.y = p9.y + 20;
                    p21.x = p20.x;
                    p21.y = p6.y - 20;
                    // ***** Draw the Part *****
                    SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                    AddMirrorXLine(p0, p1, p19.x); // Stütze
                    AddMirrorXLine(p1, p2, p19.x);
                    AddMirrorXLine(p3, p4, p19.x);
                    AddMirrorXLine(p4, p5, p19.x);
                    AddMirrorXLine(p5, p6, p19.x);
                    AddMirrorXLine(p7, p8, p19.x);
                    AddMirrorXLine(p9, p10, p19.x);
                    AddMirrorXLine(p10, p11, p19.x);
                    AddMirrorXLine(p11, p12, p19.x);
                    AddMirrorXLine(p13, p14, p19.x);
                    AddMirrorXLine(p15, p16, p19.x);
                    AddMirrorXLine(p17, p18, p19.x);
                    // Centerline
                    SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                    AddLine(p20, p21);
                    // Here the labels match the variable names, except that the centre-line ends
                    // p20/p21 are published as "p50"/"p51".
                    AddMarkPoint(p30,p0,"p0");
                    AddMarkPoint(p30,p1,"p1");
                    AddMarkPoint(p30,p2,"p2");
                    AddMarkPoint(p30,p3,"p3");
                    AddMarkPoint(p30,p4,"p4");
                    AddMarkPoint(p30,p5,"p5");
                    AddMarkPoint(p30,p6,"p6");
                    AddMarkPoint(p30,p7,"p7");
                    AddMarkPoint(p30,p8,"p8");
                    AddMarkPoint(p30,p9,"p9");
                    AddMarkPoint(p30,p10,"p10");
                    AddMarkPoint(p30,p11,"p11");
                    AddMarkPoint(p30,p12,"p12");
                    AddMarkPoint(p30,p13,"p13");
                    AddMarkPoint(p30,p14,"p14");
                    AddMarkPoint(p30,p15,"p15");
                    AddMarkPoint(p30,p16,"p16");
                    AddMarkPoint(p30,p17,"p17");
                    AddMarkPoint(p30,p18,"p18");
                    AddMarkPoint(p30,p20,"p50");
                    AddMarkPoint(p30,p21,"p51");

                    // **** BOM ****
                    if (viewMode == Views.Side) {
                        // Side view only. These frames have fixed sizes; only their y follows p0.
                        // With fH 50, they are (-63,35)-(63,-55) and (68,30)-(128,-40), with a
                        // vertical line at x 80 and a horizontal line at y -20 from x 80 to 128.
                        SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                        p22.x = -63;
                        p22.y = p0.y - 15;
                        p23.x = 63;
                        p23.y = p22.y - 90;
                        AddRectAngle(p22, p23);

                        p24.x = p23.x + 5;
                        p24.y = p22.y - 5;
                        p25.x = p24.x + 60;
                        p25.y = p24.y - 70;
                        AddRectAngle(p24, p25);

                        p26.x = p24.x + 12;
                        p26.y = p24.y;
                        p27.x = p26.x;
                        p27.y = p25.y;
                        AddLine(p26, p27);

                        p28.x = p26.x;
                        p28.y = p27.y + 20;
                        p29.x = p25.x;
                        p29.y = p28.y;
                        AddLine(p28, p29);


                        AddMarkPoint(p30,p22,"p21");
                        AddMarkPoint(p30,p23,"p22");
                        AddMarkPoint(p30,p24,"p23");
                        AddMarkPoint(p30,p25,"p24");
                        AddMarkPoint(p30,p26,"p25");
                        AddMarkPoint(p30,p27,"p26");
                        AddMarkPoint(p30,p28,"p27");
                        AddMarkPoint(p30,p29,"p28");
                    }



                }

                #endregion


                #region IPart-Implementation

                #endregion

                #region IPart values

                #endregion

                #region extended publics
                #endregion

                #region privates

                /// <summary>
                /// Copies the table values into the fields, and GenerateElements reads the part
                /// dimensions only through these fields.
                /// </summary>
                protected override void MapDimsToProperties()
                {
                    fTypeNo = Dims["Typ"].AsString;
                    fE = Dims['E'].AsFloat;
                    fA = Dims['A'].AsFloat;
                    fB = Dims['B'].AsFloat;
                    fD = Dims['D'].AsFloat;
                    fE = Dims['E'].AsFloat;
                    fH = Dims['H'].AsFloat;
                    fS = Dims['S'].AsFloat;
                }


                #endregion

                public double A => fA;
                public double B => fB;
                public double D => fD;
                public double H => fH;
                public double S => fS;
    }
}

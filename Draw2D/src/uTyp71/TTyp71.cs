/*
 * Models a part for type numbers beginning with "71" and draws it in either of two views.
 * MapDimsToProperties copies the table dimensions into fields. GenerateElements collects named
 * points in a TPointsCollection, and the contents depend on viewMode. The front view draws a
 * mirrored base plate with one upright outline. Any other view draws a base rectangle with a row
 * of identical sections, and the number of sections is read from the second character of KH_Typ.
 * Because the collection rejects repeated names, each named point is added at most once per call.
 */
using System;
using System.Collections.Generic;
using Draw2D;
using uPart;
using uTypes;
using Interface2D;
using uPartInterfaces;

namespace uTyp71
{
    public class TTyp71 : TPart, IDraw, IPart, IDebug, uIntTyp71.ITyp71
    {
        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            public override bool IsResponsibleFor(string PartNo)
            {
                return PartNo.StartsWith("71");
            }
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                if (!IsResponsibleFor(Parameter.TypeNo)) { return null; }// not valid

                return new TTyp71(PartFactory,Parameter);
            }
        };

        /// <summary>
        /// The second character of this string is read as a digit that gives the section count in
        /// the non-front view.
        /// </summary>
        string fKH_Typ;
        double fA1;
        double fB1;
        double fC;
        double fd4;
        double fF;
        double fG1;
        double fG2;
        double fK1;
        double fL;
        double fM;
        double fN;
        double fT;
        double fU;
        double fy;
        double fZ;
        double fL_U;
        double fH_U;
        double fA_KH;
        double fGewicht;

        private TTyp71(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }

        // ITyp71 implementation

        public string KH_Typ { get { return fKH_Typ; } }

        public double A1 { get { return fA1; } }

        public double B1 { get { return fB1; } }

        public double C { get { return fC; } }

        public double d4 { get { return fd4; } }

        public double F { get { return fF; } }

        public double G1 { get { return fG1; } }

        public double G2 { get { return fG2; } }

        public double K1 { get { return fK1; } }

        public double L { get { return fL; } }

        public double M { get { return fM; } }

        public double N { get { return fN; } }

        public double T { get { return fT; } }

        public double U { get { return fU; } }

        public double y { get { return fy; } }

        public double Z { get { return fZ; } }

        public double L_U { get { return fL_U; } }
        public double H_U { get { return fH_U; } }
        public double A_KH { get { return fA_KH; } }

        public double Gewicht { get { return fGewicht; } }

        // TPart overrides

        override protected void MapDimsToProperties()
        {
            fTypeNo = Dims["Typ"].AsString;
            fE = Dims['E'].AsFloat;
            fKH_Typ = Dims["KH_Typ"].AsString;
            fA1 = Dims["A1"].AsFloat;
            fB1 = Dims["B1"].AsFloat;
            fC = Dims['C'].AsFloat;
            fd4 = Dims["d4"].AsFloat;
            fE = Dims['E'].AsFloat;
            fF = Dims['F'].AsFloat;
            fG1 = Dims["G1"].AsFloat;
            fG2 = Dims["G2"].AsFloat;
            fK1 = Dims["K1"].AsFloat;
            fL = Dims['L'].AsFloat;
            fM = Dims['M'].AsFloat;
            fN = Dims['N'].AsFloat;
            fT = Dims['T'].AsFloat;
            fU = Dims['U'].AsFloat;
            fy = Dims['y'].AsFloat;
            fZ = Dims['Z'].AsFloat;
            fL_U = Dims["L_U"].AsFloat;
            fH_U = Dims["H_U"].AsFloat;
            fA_KH = Dims["A_KH"].AsFloat;
            fGewicht = Dims["Gewicht"].AsFloat;

        }

        /// <summary>
        /// Maps point names to points. The three-argument Add throws an exception that names the
        /// point when the name is already present, and then falls through to the dictionary's own
        /// two-argument Add.
        /// </summary>
        private class TPointsCollection : Dictionary<string, Point2D>
        {
            public void Add(string PointName, double X, double Y)
            {
                if (ContainsKey(PointName))
                {
                    throw new Exception(string.Format("Point '{0}' already exist !", PointName));
                }

                Add(PointName, new Point2D(X, Y));
            }

        }

        override protected void GenerateElements()
        {
            base.GenerateElements();

            // A fresh collection is built on every call, so the same names can be reused each time
            // the elements are regenerated.
            TPointsCollection Points = new TPointsCollection();

            Points.Add("pBasis", 0, 0);

            if (viewMode == Views.Front)
            {
                // p1 to p4 are the right half of the base plate, from A1/2−F to A1/2 and of height
                // T. With A1 200, F 30 and T 10, they are p1=(70,0), p2=(100,0), p3=(100,10) and
                // p4=(70,10).
                Points.Add("p1", (fA1 / 2.0) - fF, 0);
                Points.Add("p2", (fA1 / 2.0), 0);

                Points.Add("p3", Points["p2"].x, fT);
                Points.Add("p4", Points["p1"].x, Points["p3"].y);

                // p5 to p8 form the upright, which rises L_U from the plate top and steps in by
                // H_U. With A_KH 100, H_U 8, L_U 50 and T 10, they are p5=(58,10), p6=(58,60),
                // p7=(50,60) and p8=(50,10).
                Points.Add("p5", (fA_KH / 2.0) + fH_U, fT);
                Points.Add("p6", Points["p5"].x, Points["p5"].y + fL_U);
                Points.Add("p7", Points["p6"].x - fH_U, Points["p6"].y);
                Points.Add("p8", Points["p7"].x, Points["p5"].y);

                // The centre line ends extend 20 past the top of the upright and 20 below the
                // base.
                Points.Add("p50", Points["pBasis"].x, Points["p7"].y + 20);
                Points.Add("p51", Points["pBasis"].x, Points["pBasis"].y - 20);

                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
            }

            if (viewMode == Views.Front)
            {
                // The rectangle and the lines are mirrored about the axis, so the right-half
                // points also produce the left side.
                AddMirrorXRectAngle(Points["p1"], Points["p3"], Points["pBasis"].x);
                AddMirrorXLine(Points["p5"], Points["p6"], Points["pBasis"].x);
                AddMirrorXLine(Points["p6"], Points["p7"], Points["pBasis"].x);
                AddMirrorXLine(Points["p7"], Points["p8"], Points["pBasis"].x);
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                AddLine(Points["p50"], Points["p51"]);

                foreach (KeyValuePair<string, Point2D> Item in Points)
                {
                    AddMarkPoint(Points["pBasis"], Item.Value, Item.Key);
                }
            }
            else
            {
                // Subtracting 0x30 turns a digit character into its value, so "K3" gives 3
                // sections. A KH_Typ shorter than two characters throws IndexOutOfRangeException,
                // and a result of zero or less draws no sections.
                int Sects = KH_Typ[1] - 0x30;
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                // The base rectangle is B1 wide, centred on the axis, and T high.
                Points.Add("p1", -fB1 / 2.0, 0);
                Points.Add("p2", fB1 / 2.0, 0);

                Points.Add("p3", Points["p2"].x, fT);
                Points.Add("p4", Points["p1"].x, Points["p3"].y);

                AddRectAngle(Points["p1"], Points["p3"]);
                for (int i = 0; i < Sects; i++)
                {
                    double OFFSET;

                    // Centres Sects sections spaced N apart about x = 0. With N 40, three sections
                    // land at −40, 0 and 40, and two land at −20 and 20.
                    OFFSET = ((-0.5 * Sects + 0.5 + i) * fN);

                    SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);

                    Point2D p20, p21;
                    // Each section gets its own centre line, running from 20 below the base to 20
                    // above the section top at T+L_U.
                    p20 = new Point2D(OFFSET, Points["pBasis"].y - 20);
                    p21 = new Point2D(OFFSET, fT + fL_U + 20);
                    AddLine(p20, p21);

                    AddMarkPoint(Points["pBasis"], p20, string.Format("p20.{0}", i));
                    AddMarkPoint(Points["pBasis"], p21, string.Format("p21.{0}", i));

                    SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);

                    Point2D p22, p23;
                    // The section body is U wide and spans from the plate top T up to T+L_U.
                    p22 = new Point2D(OFFSET - (fU / 2.0), Points["pBasis"].y + fT);
                    p23 = new Point2D(OFFSET + (fU / 2.0), fT + fL_U);
                    AddRectAngle(p22, p23);

                    AddMarkPoint(Points["pBasis"], p22, string.Format("p22.{0}", i));
                    AddMarkPoint(Points["pBasis"], p23, string.Format("p23.{0}", i));

                    Point2D p24, p25;
                    // Inner lines are drawn 5 inside the right edge here and 5 inside the left
                    // edge below.
                    p24 = new Point2D(OFFSET + (fU / 2.0) - 5, Points["pBasis"].y + fT);
                    p25 = new Point2D(OFFSET + (fU / 2.0) - 5, fT + fL_U);
                    AddLine(p24, p25);

                    AddMarkPoint(Points["pBasis"], p24, string.Format("p24.{0}", i));
                    AddMarkPoint(Points["pBasis"], p25, string.Format("p25.{0}", i));

                    Point2D p26, p27;
                    p26 = new Point2D(OFFSET - (fU / 2.0) + 5, Points["pBasis"].y + fT);
                    p27 = new Point2D(OFFSET - (fU / 2.0) + 5, fT + fL_U);
                    AddLine(p26, p27);

                    AddMarkPoint(Points["pBasis"], p26, string.Format("p26.{0}", i));
                    AddMarkPoint(Points["pBasis"], p27, string.Format("p27.{0}", i));

                }

                // With an odd count, the middle section's centre line already lies on the axis.
                // Only an even count needs this separate axis line.
                if ((Sects % 2) == 0)
                {
                    SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);
                    Points.Add("p50", Points["pBasis"].x, fT + fL_U + 20);
                    Points.Add("p51", Points["pBasis"].x, Points["pBasis"].y - 20);

                    AddLine(Points["p50"], Points["p51"]);
                }

                // Only points stored in the collection are marked here. The per-section points
                // were marked inside the loop because they are never added to it.
                foreach (KeyValuePair<string, Point2D> Item in Points)
                {
                    AddMarkPoint(Points["pBasis"], Item.Value, Item.Key);
                }


            }




        }
    }


};

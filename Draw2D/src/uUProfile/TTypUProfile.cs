/*
 * Builds the 2D cross-section outline of a U (channel) profile from one row of dimension data. The
 * overrides name the table and a filter with one placeholder on the Beam column.
 * MapDimsToProperties copies that row's fields into private fields, and GenerateElements turns
 * them into points, straight lines and arcs. The inner flange faces slope by the Slope value in
 * degrees, and the root and toe radii are fitted tangent to those faces. The upper-flange points
 * are computed directly, and the lower-flange points reflect them across mid-height.
 */
using System;
using System.Collections.Generic;
using Draw2D;
using uPart;
using uUProfile;
using uPartInterfaces;
using calcUnit;
using uTypes;

namespace uUProfile
{
    public class TTypUProfile : TPart, IUProfile
    {
        /// <summary>
        /// The constructor is private, so instances are created only through this factory method.
        /// </summary>
        public static IUProfile CreateUProfile(IPartFactory PartFactory,ICreateParameter Parameter)
        {
            return new TTypUProfile(PartFactory,Parameter);
        }

        private TTypUProfile(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) { }

        #region DimTable

        protected override string TableName
        {
            get { return "U_Profiles"; }
        }

        protected override string FilterExpression
        {
            // {0} is a composite-format placeholder for the beam designation that the Beam column
            // is compared against.
            get { return "Beam = '{0}'"; }
        }
        #endregion

        #region Properties
        private string fBeam;
        public string Beam
        {
            get { return fBeam; }
        }

        private double fHeight;
        public double Height
        {
            get { return fHeight; }
        }

        private double fWidth;
        public double Width
        {
            get { return fWidth; }
        }

        private double fFlange;
        public double Flange
        {
            get { return fFlange; }
        }

        private double fWeb;
        public double Web
        {
            get { return fWeb; }
        }

        private double fR1;
        public double R1
        {
            get { return fR1; }
        }

        private double fR2;
        public double R2
        {
            get { return fR2; }
        }

        private double fslope;
        public double slope
        {
            get { return fslope; }
        }

        #endregion

        #region Methods
        protected override void MapDimsToProperties()
        {
            // Reads the dimension row by column name; fTypeNo takes the beam designation and fE is
            // set to zero for this part.
            this.fBeam = Dims["Beam"].AsString;
            this.fHeight = Dims["Height"].AsFloat;
            this.fTypeNo = fBeam;
            this.fE = 0;
            this.fWidth = Dims["Width"].AsFloat;
            this.fFlange = Dims["Flange"].AsFloat;
            this.fWeb = Dims["Web"].AsFloat;
            this.fR1 = Dims["R1"].AsFloat;
            this.fR2 = Dims["R2"].AsFloat;
            this.fslope = Dims["Slope"].AsFloat;
        }

        protected override void GenerateElements()
        {
            base.GenerateElements();

            // 26 working points; pkt[0] and pkt[1] both sit at the origin, and pkt[0].x is passed
            // as the last argument to every AddMirrorX call below.
            List<Point2D> pkt = CreatePoints(26);
            double m = 0,t=0;

            pkt[0].x = 0;
            pkt[0].y = 0;

            pkt[1].x = 0;
            pkt[1].y = 0;

            // Corners of the bounding rectangle: 2 is top-left, 3 is top-right, 8 is bottom-right,
            // with the origin at bottom-left.
            pkt[2].x = pkt[1].x;
            pkt[2].y = pkt[1].y + fHeight;

            pkt[3].x = pkt[2].x + fWidth;
            pkt[3].y = pkt[2].y;

            pkt[8].x = pkt[3].x;
            pkt[8].y = pkt[1].y;

            // Points 20 and 21 define the top flange's sloped inner face through half the width,
            // one flange thickness below the top; slope 8 gives a rise of tan(8°)·100 ≈ 14.05 over
            // the 100-unit run.
            pkt[20].x = pkt[2].x + fWidth / 2;
            pkt[20].y = pkt[2].y-fFlange;

            pkt[21].x = pkt[20].x + 100;
            pkt[21].y = pkt[20].y + Math.Tan(calcUnit.calcUnit.Rad(fslope)) * 100;


            // Same construction for the bottom flange face, with the slope negated so that it
            // mirrors the top.
            pkt[22].x = pkt[1].x + fWidth / 2;
            pkt[22].y = pkt[1].y + fFlange;

            pkt[23].x = pkt[22].x + 100;
            pkt[23].y = pkt[22].y + Math.Tan(calcUnit.calcUnit.Rad(-fslope)) * 100;

            pkt[5].x = pkt[2].x + fWeb;
            pkt[5].y = pkt[2].y;

            pkt[6].x = pkt[5].x;
            pkt[6].y = pkt[1].y;

            pkt[4].x = pkt[3].x;
            pkt[4].y = pkt[3].y - fFlange;

            pkt[7].x = pkt[8].x;
            pkt[7].y = pkt[8].y + fFlange;

            Point2D h5 = new Point2D();
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref h5, pkt[5], pkt[5], pkt[20], pkt[21]);
            pkt[5] = h5;

            Point2D h4 = new Point2D();
            // Intersecting the flange tip edge at x = Width (through 3 and 4) with the sloped face
            // gives the inner corner at the toe.
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref h4, pkt[3], pkt[4], pkt[20], pkt[21]);
            pkt[4] = h4;

            Point2D h6 = new Point2D();
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref h6, pkt[5], pkt[5], pkt[22], pkt[23]);
            pkt[6] = h6;

            Point2D h7 = new Point2D();
            calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref h7, pkt[7], pkt[8], pkt[22], pkt[23]);
            pkt[7] = h7;


            // m and t describe the top inner face as y = m·x + t, and both radius centres below
            // are placed relative to it.
            calcUnit.calcUnit.GetGeradenParameter(pkt[4], pkt[5], ref m, ref t);

            // Root radius centre lies R1 right of the web and R1/cos(slope) below the face line,
            // so its perpendicular distance to the face is R1; R1 = 10 and slope 8 give about
            // 10.10.
            pkt[13].x = pkt[5].x + fR1;
            pkt[13].y = m * pkt[13].x + t - (fR1 / calcUnit.calcUnit.Cos360(fslope));

            // Tangent point on the sloped face, one radius from the centre along the face normal.
            pkt[14].x = pkt[13].x + calcUnit.calcUnit.Cos360(90 + fslope) * fR1;
            pkt[14].y = pkt[13].y + calcUnit.calcUnit.Sin360(90 + fslope) * fR1;

            // Tangent point on the web's inner face, level with the centre.
            pkt[15].x = pkt[5].x;
            pkt[15].y = pkt[13].y;

            // Toe radius centre lies R2 in from the tip and above the face line by the same
            // R2/cos(slope) offset.
            pkt[9].x = pkt[3].x - fR2;
            pkt[9].y = m * pkt[9].x + t + ((fR2) / calcUnit.calcUnit.Cos360(fslope));

            pkt[11].x = pkt[9].x + calcUnit.calcUnit.Cos360(270 + fslope) * fR2;
            pkt[11].y = pkt[9].y + calcUnit.calcUnit.Sin360(270 + fslope) * fR2;

            // Lower-flange counterparts keep x and reflect y about half the height as H − y.
            pkt[16].x = pkt[13].x;
            pkt[16].y = pkt[1].y + (pkt[2].y - pkt[13].y);

            pkt[17].x = pkt[6].x;
            pkt[17].y = pkt[16].y;

            pkt[18].x = pkt[14].x;
            pkt[18].y = pkt[1].y + (pkt[2].y - pkt[14].y);

            pkt[10].x = pkt[9].x;
            pkt[10].y = pkt[8].y + (pkt[3].y - pkt[9].y);

            pkt[12].x = pkt[11].x;
            pkt[12].y = pkt[8].y + (pkt[3].y - pkt[11].y);

            // Points 24 and 25 are where the toe arcs meet the vertical flange tip edges.
            pkt[24].x = pkt[3].x;
            pkt[24].y = pkt[9].y;

            pkt[25].x = pkt[8].x;
            pkt[25].y = pkt[10].y;

            // Outer contour runs from the top toe round the back of the web to the bottom toe.
            this.AddMirrorXLine(pkt[24], pkt[3], pkt[0].x);
            this.AddMirrorXLine(pkt[3], pkt[2], pkt[0].x);
            this.AddMirrorXLine(pkt[2], pkt[1], pkt[0].x);
            this.AddMirrorXLine(pkt[1], pkt[8], pkt[0].x);
            this.AddMirrorXLine(pkt[8], pkt[25], pkt[0].x);

            // Inner straight faces: the web, then the top and bottom sloped flange faces.
            this.AddMirrorXLine(pkt[15], pkt[17], pkt[0].x);
            this.AddMirrorXLine(pkt[11], pkt[14], pkt[0].x);
            this.AddMirrorXLine(pkt[12], pkt[18], pkt[0].x);

            // Arc angles are in radians; each arc runs between the face-normal angle and an axis
            // direction (0 for the toes, π for the roots).
            this.AddMirrorXArc(pkt[9], fR2, calcUnit.calcUnit.Rad(270 + fslope), 0, pkt[0].x);
            this.AddMirrorXArc(pkt[10], fR2, 0, calcUnit.calcUnit.Rad(90 - fslope), pkt[0].x);
            this.AddMirrorXArc(pkt[13], fR1, calcUnit.calcUnit.Rad(90 + fslope), Math.PI, pkt[0].x);
            this.AddMirrorXArc(pkt[16], fR1, Math.PI, calcUnit.calcUnit.Rad(270 - fslope), pkt[0].x);
        }

        #endregion
    }
}

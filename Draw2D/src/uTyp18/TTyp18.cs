/*
 * Draws a part built around a ConstantHanger subpart placed W1 below the origin. It also draws a
 * circle of diameter D3 with an outline of radius R over it, and, when the type number starts with
 * 18, a nut and centre lines below. MapDimsToProperties loads the dimensions and sets the block
 * position from the creation parameter. GenerateElements creates the subpart with that block
 * position, draws the outline for the current view and reads the subpart's dimensions to place the
 * nut. Setting BlockPos or E_Dyn keeps the two values in step and redraws.
 */
using Draw2D;
using uIntConstantHangerLP;
using uIntTyp18;
using uIntTyp63;
using uPart;
using uPartInterfaces;
using uTypes;
using Interface2D;

namespace uTyp18
{
    public class TTyp18 : TPart, IDraw, IPart, IDebug, ITyp18,IPart_Dyn_E_Dim_BlockPos,IPart_Dyn_E_Dim
    {

        /// <summary>
        /// Holds a copy of the type number; GenerateElements tests its 18 prefix to decide whether
        /// to add the nut.
        /// </summary>
        protected string fPartOf;
        protected double fD2;
        protected double fD3;
        protected double fR;
        protected double fS;
        protected double fW1;

        /// <summary>
        /// Read from the la_B column. Half of it sets the x of the lower line ends in views other
        /// than the side view.
        /// </summary>
        protected double fAN_0;

        // nur geometrisch als Feder
        protected double fBlockPos;
        /// <summary>
        /// E from the table, matching block position zero.
        /// </summary>
        protected double fE_Block0;

        /// <summary>
        /// Private, so Creator.Create is the only way in.
        /// </summary>
        private TTyp18(IPartFactory PartFactory, ICreateParameter Parameter)
            :base(PartFactory,Parameter){
        }
        protected override void MapDimsToProperties()
        {
            // The type number and geo_typ both come from the Type column.
            fTypeNo = Dims["Type"].AsString;
            fgeo_typ = Dims["Type"].AsString;
            fPartOf = fTypeNo;
            // Must be read before InternalSetBlockPos, which adds the block position to it.
            fE_Block0 = Dims['E'].AsFloat;
            InternalSetBlockPos(Parameter1);
            fD2 = Dims["D2"].AsFloat;
            fD3 = Dims["D3"].AsFloat;
            fR = Dims['R'].AsFloat;
            fS = Dims['S'].AsFloat;
            fW1 = Dims["W1"].AsFloat;
            fAN_0 = Dims["la_B"].AsFloat;
        }

        protected override void GenerateElements()
        {
            base.GenerateElements();

            Point2D phVM = new Point2D();
            Point2D phBasisVM = new Point2D();
            Point2D pHK0 = new Point2D();
            Point2D pEin = new Point2D();
            Point2D pEnd = new Point2D();

            Point2D pRad = new Point2D();

            Point2D pa = new Point2D();
            Point2D pb = new Point2D();
            Point2D pc = new Point2D();

            Point2D pp11 = new Point2D();
            Point2D pp21 = new Point2D();
            Point2D pp22 = new Point2D();
            Point2D pp23 = new Point2D();

            Point2D pp24UM = new Point2D();
            Point2D pRef = new Point2D();


            phVM.x = 0;
            phVM.y = 0;
            // Cloning first lets the basis point move down by W1 while phVM stays at the origin.
            phBasisVM = (Point2D)phVM.Clone();
            phBasisVM.y = phVM.y - fW1;

            // The subpart number is the prefix ConstantHanger plus this type number, and the
            // subpart receives the same block position.
            string subpartNo = "ConstantHanger" + fTypeNo;
            IConstantHangerLP k1 =  (IConstantHangerLP)fPartFactory.CreatePart(new CreateParameter() { TypeNo = subpartNo, View = viewMode, Position = phBasisVM, Parameter1 = fBlockPos, Parent = fTypeNo });
            fElements.Add((IDraw)k1);

            AddMarkPoint(pRef, phVM, "pTop");
            AddMarkPoint(pRef, phBasisVM, "pBasis");

            // The side view draws a profile S wide, flat at height R and dropping to -W1 at x =
            // S/2, mirrored about the basis x.
            if (viewMode == Views.Side)
            {
                pp24UM.x = 0;
                pp24UM.y = fR;
                pc.x = fS / 2;
                pc.y = fR;
                pp21.x = 0;
                pp21.y = 0 - fW1;
                pp11.x = fS / 2;
                pp11.y = 0 - fW1;
                AddMirrorXLine(pp24UM, pc, phBasisVM.x);
                AddMirrorXLine(pc, pp11, phBasisVM.x);
                AddMarkPoint(pRef, pp24UM, "p0");
                AddMarkPoint(pRef, pc, "p1");
                AddMarkPoint(pRef, pp11, "p3");
            }
            else
            {
                // pHK0 is the top of the radius-R circle round the origin, and pEin is the lower
                // end at half of la_B and depth W1. GetKreisTangente fills pRad from these points.
                pHK0.x = phVM.x;
                pHK0.y = fR;
                pEin.x = fAN_0 / 2;
                pEin.y = phVM.y - fW1;
                calcUnit.calcUnit.GetKreisTangente(fR, phVM,
                    pEin, pHK0, ref pRad);
                pEnd = pEin;
                // When the subpart's Grade is positive, the ref call recomputes pEnd from the
                // horizontal line pa-pb, set k1 - k2 above pEin, and the line pRad-pEin, so the
                // side line ends there instead of at pEin.
                if (k1.Grade > 0)
                {
                    pa.x = phVM.x;
                    pa.y = pEin.y + (k1.k1 - k1.k2);
                    pb.x = pEin.x;
                    pb.y = pa.y;
                    calcUnit.calcUnit.GetGeradenSchnittPkt4Pts(ref pEnd, pa, pb, pRad, pEin);
                    AddMarkPoint(pRef, pa, "pS1");
                    AddMarkPoint(pRef, pb, "pS2");
                }
                // Draws the D3 circle at the origin, then the side line and the arc from pRad to
                // the top point, both mirrored about the basis x.
                AddCircle(phVM, fD3 / 2);
                AddMirrorXLine(pRad, pEnd, phBasisVM.x);
                AddMirrorXArcCenter2Points(phVM,
                                           pRad, pHK0, phBasisVM.x);
                AddMarkPoint(pRef, pHK0, "p201");
                AddMarkPoint(pRef, pRad, "p202");
                AddMarkPoint(pRef, pEin, "p203");
                AddMarkPoint(pRef, pEnd, "p204");
            }
            if (fPartOf.StartsWith("18"))
            {
                SetLayerColorLineTyp(LineTypes.FOR_PARTLINES);
                Point2D PhT63 = new Point2D();
                PhT63.x = phVM.x;
                // The nut sits below the origin by W1, the subpart's n, half its bb_DA, the block
                // position, bb_oksmp and smp_t, so a larger block position lowers it. Example: 50,
                // 30, 40, 10, 5 and 8 give y = -123.
                PhT63.y = phVM.y - fW1 - k1.n - k1.bb_DA / 2 - fBlockPos - k1.bb_oksmp - k1.smp_t;
                ITyp63 mut =  (ITyp63)fPartFactory.CreateNutByOD(fD2, PhT63);
                mut.Position = PhT63;
                fElements.Add((IDraw)mut);
                // Everything drawn after this call uses the centre-line type.
                SetLayerColorLineTyp(LineTypes.FOR_CENTERLINES);


                Point2D pt0 = new Point2D();
                Point2D pt1 = new Point2D();
                Point2D pt2 = new Point2D();
                Point2D pt3 = new Point2D();
                Point2D pt4 = new Point2D();
                Point2D pt5 = new Point2D();
                pt0.x = phVM.x;
                // The vertical centre line runs from 20 above the circle top to 20 below the nut's
                // M. The horizontal lines reach 20 past the circle on each side, one through the
                // origin and one at the nut level without the bb_oksmp and smp_t terms.
                pt0.y = phVM.y + fR + 20;
                pt1.x = phVM.x;
                pt1.y = PhT63.y - mut.M - 20;
                pt2.x = phVM.x - fD3 / 2 - 20;
                pt2.y = phVM.y;
                pt3.x = phVM.x + fD3 / 2 + 20;
                pt3.y = phVM.y;
                pt4.x = phVM.x - fD3 / 2 - 20;
                pt4.y = phVM.y - fW1 - k1.n - k1.bb_DA / 2 - fBlockPos;
                pt5.x = phVM.x + fD3 / 2 + 20;
                pt5.y = phVM.y - fW1 - k1.n - k1.bb_DA / 2 - fBlockPos;
                AddLine(pt0, pt1);
                AddLine(pt2, pt3);
                AddLine(pt4, pt5);

                AddMarkPoint(PhT63, PhT63, "pEinTyp63");

                AddMarkPoint(pRef, pt0, "pC0");
                AddMarkPoint(pRef, pt1, "pC1");
                AddMarkPoint(pRef, pt2, "pC2");
                AddMarkPoint(pRef, pt3, "pC3");
                AddMarkPoint(pRef, pt4, "pC4");
                AddMarkPoint(pRef, pt5, "pC5");
                AddMarkPoint(pRef, pp22, "pC6");
                AddMarkPoint(pRef, pp23, "pC7");
            }
        }

        #region ITyp18 Members

        public double d2
        {
            get { return fD2; }
        }

        public double d3
        {
            get { return fD3; }
        }

        public double R
        {
            get { return fR; }
        }

        public double s
        {
            get { return fS; }
        }

        public double W1
        {
            get { return fW1; }
        }

        #endregion




        #region IPart_Geo_ElFeder_Typ_Dim_BlockHeight Members

        public string geo_typ
        {
            get { return fgeo_typ; }
        }

        public string PartOf
        {
            get { return fPartOf; }
        }

        /// <summary>
        /// Setting it also moves E and rebuilds every element.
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
        /// Setting E derives the block position as E minus fE_Block0, then rebuilds.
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
        /// In this part E grows with the block position. Example: table E 400 and block position 30
        /// give E 430; setting E to 380 gives block position -20.
        /// </summary>
        protected void InternalSetBlockPos(double v) { fBlockPos = v; fE = fE_Block0 + v; }
        protected void InternalSetE(double v) { fE = v; fBlockPos = fE - fE_Block0; }

        public class Creator : PartCreatorBase, IPartCreatorFromType
        {
            public Creator()
            {
            }
            public override bool IsResponsibleFor(string PartNo)
            {
                // Accepts any number starting with 18, with no length check.
                return PartNo.StartsWith("18");
            }
            public IPart Create(IPartFactory PartFactory, ICreateParameter Parameter)
            {
                // Returns null, not an exception, for a number this creator does not handle.
                if (!IsResponsibleFor(Parameter.TypeNo))
                    return null;

                return new TTyp18(PartFactory, Parameter);
            }
        }
    }
}

namespace uLasche4Type30 {
    using Draw2D;
    using Interface2D;
    using uGraphicalElements;
    using uTypes;

    public partial class TLascheTyp30 {
        /// <summary>
        /// Sub-part built from given dimensions: the part itself stays at the origin and the points
        /// are moved to Position (pInsert), so the owner's transformation places it.
        /// </summary>
        private TLascheTyp30(IPartFactory PartFactory, ICreateParameter Parameter, Views View, IPoint2D Position, double RotAngle,
            double W, double C, double G1, double F, double R, double d3, double d5, double SG)
            : base(PartFactory, Parameter ?? new CreateParameter() { View = View }) {

            this.RotAngle = RotAngle;
            this.W = W;
            this.C = C;
            this.G1 = G1;
            this.F = F;
            this.R = R;
            this.d3 = d3;
            this.d5 = d5;
            this.SG = SG;
            pInsert = new Point2D(Position.x, Position.y);

            fMarkPoints = uMarkPoints.uMarkPoints.CreateMarkPointsCollection();
            fElements = new TGraphicalElements();
            GenerateElements();
        }
    }
}

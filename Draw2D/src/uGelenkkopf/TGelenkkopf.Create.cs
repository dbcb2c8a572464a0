using Draw2D;
using Interface2D;
using uGraphicalElements;
using uTypes;

namespace uGelenkkopf
{
    public partial class TGelenkkopf
    {
        /// <summary>
        /// Sub-part built from given dimensions: the part itself stays at the origin and the points
        /// are moved to Position (pInsert), so the owner's transformation places it.
        /// </summary>
        private TGelenkkopf(IPartFactory PartFactory, ICreateParameter Parameter, Views View, IPoint2D Position, double RotAngle, double B1, double B2, double H1, double d3, double SG)
            : base(PartFactory, Parameter ?? new CreateParameter() { View = View })
        {
            this.RotAngle = RotAngle;
            this.B1 = B1;
            this.B2 = B2;
            this.H1 = H1;
            this.d3 = d3;
            this.SG = SG;
            pInsert = new Point2D(Position.x, Position.y);

            fMarkPoints = uMarkPoints.uMarkPoints.CreateMarkPointsCollection();
            fElements = new TGraphicalElements();
            GenerateElements();
        }
    }
}

/*
 * Base for drawable parts. The constructor copies the creation parameters and, when a type number
 * is given, DoCreate runs the data pipeline: read dimensions from the data source when there is
 * one, map them to fields in the subclass, then generate elements. Geometry is stored in
 * part-local coordinates. Draw wraps it in a pushed transform built from Rotation and Position,
 * and Bounds applies the same rotation and translation. The Add* helpers give each new element the
 * style chosen with SetLayerColorLineTyp.
 */
namespace uPart {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Draw2D;
    using uGraphicalElements;
    using uGraphicalObjectsFassade;
    using Interface2D;
    using uDimensions;

    using u2Dfuncs;
    using uMarkPoints;
    using uPartInterfaces;
    using uTypes;

    public abstract class TPart : IPart, IDraw, IClippable, IDebug {
        /// <summary>
        /// Each Add* helper stamps this style on the element it creates, so set it before adding a
        /// group of elements.
        /// </summary>
        protected LineTypes fCurrentLayerColorLineTyp;

        protected string fTypeNo;
        protected string fParent;

        protected string fgeo_typ;
        protected Views viewMode;

        protected double fE;
        protected TGraphicalElements fElements;
        protected TDims fDims;

        protected bool fShowMarkPoints;
        /// <summary>
        /// Created in DoCreate before GenerateElements, which adds mark points to it.
        /// </summary>
        internal IMarkPoints fMarkPoints;

        protected bool fShowTypeInfo;

        /// <summary>
        /// Null when the part has no factory; the dimensions must then come from
        /// parameter.DimFields.
        /// </summary>
        protected IDataSource fDbData;

        protected IPartFactory fPartFactory;

        protected abstract void MapDimsToProperties();

        public static string ViewName(Views mode) {

            switch (mode) {
                case Views.Front:
                    return "Front View";
                case Views.Side:
                    return "Side View";
                default:
                    return "Unknown View index";
            }
        }

        public IPoint2D Position {
            get { return this.currentLocation; }
            // The setter stores a clone, so the caller's point can change without moving the part.
            // The getter returns the stored instance itself.
            set { this.currentLocation = (IPoint2D)value.Clone(); }
        }

        public TDims Dims {
            get { return this.fDims; }
        }

        protected IPoint2D Origin {
            // Throws a NullReferenceException when the part was created without a factory.
            get { return fPartFactory.Origin; }
        }

        virtual protected string TableName {
            // Uses the first two characters of the type number, for example "3012" gives "Typ30".
            // A type number shorter than two characters makes Substring throw.
            get { return "Typ" + fTypeNo.Substring(0, 2); }
        }

        virtual protected string FilterExpression {
            get { return "t1.type = '{0}'"; }
        }

        protected virtual double Parameter1 { get; set; }

        protected virtual double Parameter2 { get; set; }

        protected virtual double OD { get; set; }

        /// <summary>
        /// parameter and parameter.Position must be non-null. Virtual property setters run here,
        /// before the body of a subclass constructor. Without a TypeNo, DoCreate is skipped and
        /// fElements and fMarkPoints stay null, so Draw, Bounds, Clip and Debug would then throw.
        /// </summary>
        public TPart(IPartFactory PartFactory, ICreateParameter parameter) {
            fPartFactory = PartFactory;
            fDbData = PartFactory == null ? null : PartFactory.DbDataSource;

            fParent = string.Empty;

            this.Rotation = parameter.Angle;
            this.Parameter1 = parameter.Parameter1;
            this.Parameter2 = parameter.Parameter2;
            this.OD = parameter.OD;
            this.Position = (IPoint2D)parameter.Position.Clone();
            this.viewMode = parameter.View;

            if (!string.IsNullOrEmpty(parameter.Parent))
                this.fParent = parameter.Parent;

            if (parameter.DimFields != null)
                this.fDims = new TDims(parameter.DimFields);

            if (!string.IsNullOrEmpty(parameter.TypeNo))
                DoCreate(PartFactory, parameter.TypeNo);
        }

        /// <summary>
        /// The order matters: the mark-point collection must exist before GenerateElements adds to
        /// it, and MapDimsToProperties must run after the dataset read so that it sees the loaded
        /// dimensions.
        /// </summary>
        protected void DoCreate(IPartFactory PartFactory, string TypeNo) {
            this.fShowTypeInfo = true;
            this.fCurrentLayerColorLineTyp = LineTypes.FOR_PARTLINES;

            this.fTypeNo = TypeNo;

            this.fShowMarkPoints = false;
            this.fMarkPoints = uMarkPoints.CreateMarkPointsCollection();

            this.fgeo_typ = this.fTypeNo;

            if (fDbData != null)
                ReadDimsFromDataset();
            MapDimsToProperties();

            this.fElements = new TGraphicalElements();
            GenerateElements();
        }

        protected void ReadDimsFromDataset() {
            if (!string.IsNullOrEmpty(TableName)) {
                // Single quotes are doubled so the type number stays one quoted literal, for
                // example 30'A becomes 30''A.
                string typeNo = fTypeNo == null ? null : fTypeNo.Replace("'", "''");
                // Any "Typ = '{0}'" pattern in an overriding FilterExpression is rewritten to
                // "t1.type = '{0}'" before the type number is formatted in. Example: type 3012
                // queries table "Typ30" with the filter t1.type = '3012'.
                this.fDims = new TDims(fDbData.GetFields(TableName, string.Format(FilterExpression.Replace("Typ = '{0}'", "t1.type = '{0}'"), typeNo)));
            }
        }

        protected void SetLayerColorLineTyp(LineTypes ForType) {
            fCurrentLayerColorLineTyp = ForType;
        }

        public void Draw(ICadApplication CadApp) {
            // The push and pop bracket the part's local rotation and translation, so the drawing
            // that follows this part is not affected by them.
            CadApp.PushTransformationMatrix();

            CadApp.AddLocalCoordinateInfos2TransformationMatrix(this.Rotation, this.Position);

            fElements.Draw(CadApp);

            if (fShowMarkPoints) {
                fMarkPoints.Draw(CadApp);
            }

            CadApp.PopTransformationMatrix();

            // Drawn after the pop because AddTypeInfo places the text from Bounds, which is
            // already in outer coordinates; both flags must be set.
            if (fShowMarkPoints && fShowTypeInfo) AddTypeInfo(CadApp);
        }

        protected void AddMarkPoint(Point2D cp, Point2D p, string Name) {
            fMarkPoints.Add(cp, p, Name);
        }

        protected void AddText(string s, Point2D p, int Height, TAlignment Allign) {
            fElements.Add(new TText(s, p, Height, Allign, fCurrentLayerColorLineTyp));
        }

        protected void AddLine(Point2D startPt, Point2D EndPt) {
            fElements.Add(new global::uGraphicalObjectsFassade.TLine(startPt, EndPt, fCurrentLayerColorLineTyp));
        }

        protected void AddCircle(Point2D CenterPt, double radius) {
            fElements.Add(new TCircle(CenterPt, radius, fCurrentLayerColorLineTyp));
        }

        protected void AddEllipse(Point2D CenterPoint, double radiusX, double radiusY) {
            fElements.Add(new TEllipse(CenterPoint, radiusX, radiusY, fCurrentLayerColorLineTyp));
        }

        protected void AddEllipseArc(Point2D CenterPoint, double radiusX, double radiusY, double StartAngle, double EndAngle) {
            fElements.Add(new TEllipseArc(CenterPoint, radiusX, radiusY, StartAngle, EndAngle, fCurrentLayerColorLineTyp));
        }

        protected void AddArc(Point2D CenterPt, double radius,
            double StartAngle, double EndAngle) {

            fElements.Add(new TArc(CenterPt, radius, StartAngle, EndAngle, fCurrentLayerColorLineTyp));
        }

        protected void AddArcCenter2Points(Point2D CenterPt, Point2D StartPt, Point2D EndPt) {
            fElements.Add(new TArc(CenterPt, StartPt, EndPt, fCurrentLayerColorLineTyp));
        }

        protected void AddArc3Points(Point2D Pt1, Point2D Pt2, Point2D Pt3) {
            fElements.Add(TArc.CreateFrom3Pts(Pt1, Pt2, Pt3, fCurrentLayerColorLineTyp));
        }

        protected void AddPolyLine(List<Point2D> points) {
            fElements.Add(new TPolyLine(points, fCurrentLayerColorLineTyp));
        }

        protected void AddPolygon(List<Point2D> points) {
            fElements.Add(new TPolygon(points, fCurrentLayerColorLineTyp));
        }

        protected void AddRectAngle(Point2D Edge1, Point2D Edge2) {
            fElements.Add(new TRectAngle(Edge1, Edge2, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorXLine(Point2D startPt, Point2D EndPt, double MirrorxPos) {
            fElements.Add(new TMirrorXLine(startPt, EndPt, MirrorxPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorYLine(Point2D startPt, Point2D EndPt, double MirrorYPos) {
            fElements.Add(new TMirrorYLine(startPt, EndPt, MirrorYPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorXCircle(Point2D CenterPt, double radius, double MirrorXPos) {
            fElements.Add(new TMirrorXCircle(CenterPt, radius, MirrorXPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorYCircle(Point2D CenterPt, double radius, double MirrorYPos) {
            fElements.Add(new TMirrorYCircle(CenterPt, radius, MirrorYPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorXArc(Point2D CenterPt, double radius,
            double StartAngle, double EndAngle, double MirrorXPos) {

            fElements.Add(new TMirrorXArc(CenterPt, radius, StartAngle, EndAngle, MirrorXPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorYArc(Point2D CenterPt, double radius,
            double StartAngle, double EndAngle, double MirrorYPos) {

            fElements.Add(new TMirrorYArc(CenterPt, radius, StartAngle, EndAngle, MirrorYPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorXArcCenter2Points(Point2D CenterPt, Point2D StartPt, Point2D EndPt, double MirrorXPos) {
            fElements.Add(new TMirrorXArc(CenterPt, StartPt, EndPt, MirrorXPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorYArcCenter2Points(Point2D CenterPt, Point2D StartPt, Point2D EndPt, double MirrorYPos) {
            fElements.Add(new TMirrorYArc(CenterPt, StartPt, EndPt, MirrorYPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorXArc3Points(Point2D Pt1, Point2D Pt2, Point2D Pt3, double MirrorXPos) {
            fElements.Add(TMirrorXArc.CreateFrom3Pts(Pt1, Pt2, Pt3, MirrorXPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorYArc3Points(Point2D Pt1, Point2D Pt2, Point2D Pt3, double MirrorYPos) {
            fElements.Add(TMirrorYArc.CreateFrom3Pts(Pt1, Pt2, Pt3, MirrorYPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorXPolyLine(List<Point2D> points, double MirrorXPos) {
            fElements.Add(new TMirrorXPolyLine(points, MirrorXPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorXPolygon(List<Point2D> points, double MirrorXPos) {
            fElements.Add(new TMirrorXPolygon(points, MirrorXPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorXRectAngle(Point2D Edge1, Point2D Edge2, double MirrorXPos) {
            fElements.Add(new TMirrorXRectAngle(Edge1, Edge2, MirrorXPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorYPolyLine(List<Point2D> points, double MirrorYPos) {
            fElements.Add(new TMirrorYPolyLine(points, MirrorYPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorYPolygon(List<Point2D> points, double MirrorYPos) {
            fElements.Add(new TMirrorYPolygon(points, MirrorYPos, fCurrentLayerColorLineTyp));
        }

        protected void AddMirrorYRectangle(Point2D Edge1, Point2D Edge2, double MirrorYPos) {
            fElements.Add(new TMirrorYRectangle(Edge1, Edge2, MirrorYPos, fCurrentLayerColorLineTyp));
        }

        #region IClippable implementation

        /// <summary>
        /// Always returns null; the elements are clipped in place, after the region is moved by
        /// Position with a factor of -1.
        /// </summary>
        public IDraw Clip(IRect region, LineTypes lineStyle) {
            fElements.Clip(region.Move(this.Position, -1), lineStyle);
            return null;
        }

        #endregion

        #region IPart implementation

        public IAngle Rotation { get; set; }

        public string Debug {
            get {
                return Environment.NewLine +
                    "Actual object is of type \"" + GetType() + "\"" + Environment.NewLine + Environment.NewLine +
                    "Elements:" + Environment.NewLine +
                        fElements.DebugInfo.Text + Environment.NewLine +
                    "MarkPoints:" + Environment.NewLine +
                        fMarkPoints.DebugInfo.Text + Environment.NewLine +
                    "End of object of type \"" + GetType() + "\"" + Environment.NewLine;
            }
        }

        #endregion

        protected virtual void GenerateElements() {
            Point2D pt = new Point2D(0, 0);

            fElements.Clear();
            fMarkPoints.Clear();

            AddMarkPoint(pt, pt, "InsertPosition");
        }

        protected List<Point2D> CreatePoints(int count) {
            // Select calls new Point2D() once per index, so every entry is a separate object; a
            // repeated single instance would make every coordinate assignment change all entries.
            return Enumerable.Range(0, count).Select(i => new Point2D()).ToList();
        }

        /// <summary>
        /// The element bounds are cloned before rotating and translating, so the box held by
        /// fElements is not changed. When there are no element bounds, the result is a zero-size
        /// box at Position.
        /// </summary>
        public IBounds Bounds {
            get {
                IBounds result = fElements.Bounds;
                if (result == null)
                    return new TBounds(this.Position, this.Position);

                result = (IBounds)result.Clone();
                u2Dfuncs.RotateBounds(result, Rotation);
                u2Dfuncs.TranslateBounds(result, this.Position);

                return result;
            }
        }

        private IPoint2D currentLocation;

        public string Typ {
            get { return fTypeNo; }
            set { fTypeNo = value; }
        }

        public string Parent {
            get { return fParent; }
        }

        /// <summary>
        /// Setting the view regenerates the elements immediately for the new view.
        /// </summary>
        public Interface2D.Views Ansicht {
            get { return viewMode; }
            set {
                viewMode = value;
                GenerateElements();
            }
        }

        public double E {
            get { return fE; }
        }

        public bool ShowMarkPoints {
            get { return fShowMarkPoints; }
            set { fShowMarkPoints = value; }
        }

        public void AddTypeInfo(ICadApplication CadApp) {
            Point2D pt = new Point2D();
            string pTypeInfo;
            IBounds b = Bounds;

            // Centres the label horizontally 80 units below the lowest edge. Example: TopLeft
            // (0,100) and BottomRight (60,20) place it at (30,-60).
            pt.x = (b.TopLeft.x + b.BottomRight.x) / 2;
            pt.y = b.BottomRight.y - 80;
            pTypeInfo = GetType().Name + " : " + fTypeNo + " - " + ViewName(viewMode);
            CadApp.DrawingStyle = LineTypes.FOR_MARKPOINTS;
            CadApp.Text(pTypeInfo, pt, 10, TAlignment.taCenter);      
        }

        protected int LG2LGintern(int LG) {
            // 0 and 1 map to 9 and 10, and 20, 30, 40 and 50 map to 21 through 24. Any other value
            // gets 10 added and must not exceed 20: for example 5 gives 15, 15 throws, and
            // negative values pass, such as -5 giving 5.
            switch (LG) {
                case 0: return 9;
                case 1: return 10;
                case 20: return 21;
                case 30: return 22;
                case 40: return 23;
                case 50: return 24;
                default: {
                        int result = LG + 10;
                        if (result > 20)
                            throw new Exception(string.Format("\"{0}\" is not a valid load group!", LG));
                        else
                            return result;
                    }
            }
        }
    }
}

/*
 * Represents a named point of a part that is drawn as a leader line starting at the point and
 * pointing away from a centre point. The factory and the constructor clone both points, so later
 * changes to the caller's points do not move the mark.
 */
namespace uMarkPoint {
    using Draw2D;
    using uTypes;

    internal class uMarkPoint {
        public static IMarkPoint CreateMarkPoint(Point2D cp, Point2D p, string Name) { return new TMarkPoint(cp, p, Name); }
    }

    internal class TMarkPoint : IMarkPoint {
        private Point2D fCp;

        private Point2D fP;
        private string fName;

        #region IDraw implementation

        public IBounds Bounds {
            // A zero-size box at the marked point. A new TBounds is returned on each call, so
            // callers may widen it without touching the mark.
            get { return new TBounds() { TopLeft = { x = fP.x, y = fP.y }, BottomRight = { x = fP.x, y = fP.y } }; }
        }

        public void Draw(ICadApplication CadApp) {
            double dx;
            double dy;
            double qr;
            Point2D p2 = new Point2D();

            // The leader is the unit vector from fCp to fP scaled to 50 units. Example: fCp (0,0)
            // and fP (3,4) give qr = 5 and an end point of (33,44). When the points are closer
            // than 0.1, qr becomes 1 and any near-zero component becomes 1, so coincident points
            // get a diagonal leader of (+50,+50).
            dx = fP.x - fCp.x;
            dy = fP.y - fCp.y;
            qr = System.Math.Sqrt(System.Math.Pow(dx, 2) + System.Math.Pow(dy, 2));
            if (System.Math.Abs(qr) < 0.1) {
                qr = 1;
                if (System.Math.Abs(dx) < 0.1) dx = 1;
                if (System.Math.Abs(dy) < 0.1) dy = 1;
            }
            dx = dx / qr;
            dy = dy / qr;
            dx = dx * 50;
            dy = dy * 50;

            p2.x = fP.x + dx;
            p2.y = fP.y + dy;

            CadApp.Lead(fP, p2, fName);
        }

        public string Debug {
            get {
                return string.Format("MarkPoint( CP=[{0}; {1}]; P=[{2}; {3}]; \"{4}\" )",
                    fCp.x, fCp.y, fP.x, fP.y, fName);
            }
        }
        #endregion

        public TMarkPoint(Point2D cp, Point2D p, string Name) {
            fCp = (Point2D)cp.Clone();
            fP = (Point2D)p.Clone();
            fName = Name;
        }

        public Point2D CenterPoint() { return fCp; }
        public Point2D PointToMark() { return fP; }
        public string PointName() { return fName; }
    }
}

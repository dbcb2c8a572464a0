/*
 * Holds the mark points of one part and draws them in the mark-point style. It also merges their
 * bounds into one box and collects their debug texts.
 */
namespace uMarkPoints {
    using System;
    using System.Collections.Generic;

    using uTypes;

    using uMarkPoint;
    using Draw2D;
    using uGraphicalElements;

    internal class uMarkPoints {
        public static IMarkPoints CreateMarkPointsCollection() { return new TMarkPoints(); }
    }

    internal class TMarkPoints : IMarkPoints {
        List<IMarkPoint> objects;

        #region IDebug implementation

        /// <summary>
        /// Adds one line per mark point; a mark point that does not implement IDebug gets a
        /// placeholder text instead.
        /// </summary>
        public TDebugInfo DebugInfo {
            get {
                TDebugInfo sb = new TDebugInfo();
                foreach (IMarkPoint o in objects) {
                    if (o is IDebug) {
                        sb.Add((o as IDebug).Debug);
                    }
                    else {
                        sb.Add(string.Format("Mark point '{0}' does not support debugging!", o.ToString()));
                    }
                }
                return sb;
            }
        }

        #endregion

        #region IDraw implementation

        public void Draw(ICadApplication CadApp) {
            CadApp.DrawingStyle = LineTypes.FOR_MARKPOINTS;

            foreach (IMarkPoint o in objects) {
                o.Draw(CadApp);
            }
        }

        /// <summary>
        /// The first mark point's box is widened directly without cloning, which works because
        /// TMarkPoint returns a new TBounds on each call. An empty collection yields null.
        /// </summary>
        public IBounds Bounds {
            get {
                IBounds result = null;

                foreach (IMarkPoint markpoint in objects) {
                    if (result == null)
                        result = markpoint.Bounds;
                    else {
                        IBounds b = markpoint.Bounds;
                        result.TopLeft.x = System.Math.Min(result.TopLeft.x, b.TopLeft.x);
                        result.TopLeft.y = System.Math.Max(result.TopLeft.y, b.TopLeft.y);
                        result.BottomRight.x = System.Math.Max(result.BottomRight.x, b.BottomRight.x);
                        result.BottomRight.y = System.Math.Min(result.BottomRight.y, b.BottomRight.y);
                    }

                }

                return result;
            }
        }
        #endregion

        public string Debug {get;}

        /// <summary>
        /// Returns its argument so that callers can keep the reference they added.
        /// </summary>
        public IMarkPoint Add(IMarkPoint o) {
            objects.Add(o);
            return o;
        }
        /// <summary>
        /// TMarkPoint clones cp and p, so the stored mark does not follow later edits to the
        /// caller's points.
        /// </summary>
        public IMarkPoint Add(Point2D cp, Point2D p, string Name) {
            return Add(new TMarkPoint(cp, p, Name));
        }

        public void Clear() { objects.Clear(); }

        public TMarkPoints() {
            objects = new List<IMarkPoint>();
        }
    }
}

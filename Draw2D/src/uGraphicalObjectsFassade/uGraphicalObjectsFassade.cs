/*
 * Provides a drawable base that applies its line style before drawing, and a collection that draws
 * its members in order, merges their bounds and replaces clippable members with their clipped
 * results. Bounds use a y-up convention: TopLeft holds the smallest x and largest y, BottomRight
 * the largest x and smallest y.
 */
namespace uGraphicalObjectsFassade {
    using Draw2D;
    using System;
    using System.Collections.Generic;

    using uTypes;

    public class uGraphicalObjectsFassade {
        /// <summary>
        /// Grows the box in place so it contains pt, using the same y-up convention as the bounds
        /// merge below. Example: TopLeft (0,10), BottomRight (5,0) and pt (7,12) give TopLeft
        /// (0,12) and BottomRight (7,0).
        /// </summary>
        public static void CheckPt(IPoint2D pt, IPoint2D TopLeft, IPoint2D BottomRight) {
            if (TopLeft.x > pt.x) TopLeft.x = pt.x;
            if (TopLeft.y < pt.y) TopLeft.y = pt.y;
            if (BottomRight.x < pt.x) BottomRight.x = pt.x;
            if (BottomRight.y > pt.y) BottomRight.y = pt.y;
        }
    }

    public abstract class TGraphicalObject : IDraw {
        protected LineTypes fStyle;

        public string GrObjType {
            get { return this.GetType().Name; }
        }

        public abstract IBounds Bounds { get; }

        public TGraphicalObject(LineTypes Style) {
            this.fStyle = Style;
        }

        #region IDebug implementation

        public virtual string Debug {
            get { return GetType().Name; }
        }

        #endregion

        #region IDraw implementation

        /// <summary>
        /// Derived classes call this first so that the style is set before they emit geometry, as
        /// TGraphicalCollection.Draw does.
        /// </summary>
        public virtual void Draw(ICadApplication CadApp) {
            CadApp.DrawingStyle = fStyle;
        }

        #endregion
    }

    public class TGraphicalCollection : TGraphicalObject, IClippable {
        private List<IDraw> objects;

        public TGraphicalCollection(LineTypes Style)
            : base(Style) {

            objects = new List<IDraw>();
        }

        public override IBounds Bounds {
            get {
                IBounds tbResult = null;

                foreach (IDraw element in objects) {
                    IBounds tb = element.Bounds;

                    // The first non-null bounds is cloned so that widening it does not change the
                    // member's own box; members with null bounds are skipped, and an empty
                    // collection yields null.
                    if (tbResult == null)
                        tbResult = tb == null ? null : (IBounds)tb.Clone();
                    else if (tb != null) {
                        tbResult.TopLeft.x = System.Math.Min(tbResult.TopLeft.x, tb.TopLeft.x);
                        tbResult.TopLeft.y = System.Math.Max(tbResult.TopLeft.y, tb.TopLeft.y);
                        tbResult.BottomRight.x = System.Math.Max(tbResult.BottomRight.x, tb.BottomRight.x);
                        tbResult.BottomRight.y = System.Math.Min(tbResult.BottomRight.y, tb.BottomRight.y);
                    }
                }
                return tbResult;
            }
        }

        public void Add(IDraw Element) {
            objects.Add(Element);
        }

        #region IDraw implementation

        public override void Draw(ICadApplication CadApp) {
            // The collection's style is set once before the members draw; a member that sets its
            // own style changes it for the siblings drawn after it.
            base.Draw(CadApp);

            foreach (IDraw element in objects) {
                element.Draw(CadApp);
            }
        }

        #endregion

        #region IDebug implementation

        #region API

        public override string Debug {
            get { return string.Format("graphical collection of {0} objects", objects.Count); }
        }

        #endregion

        /// <summary>
        /// Clips in place and always returns null. Members that are not IClippable, or whose Clip
        /// returns null, stay as they are.
        /// </summary>
        public IDraw Clip(IRect region, LineTypes lineStyle) {
            HashSet<Tuple<IDraw, IDraw>> transformations = new HashSet<Tuple<IDraw, IDraw>>();

            foreach (IDraw o in objects) {
                if (o is IClippable) {
                    IDraw result = (o as IClippable).Clip(region, lineStyle);
                    if (result != null)
                        transformations.Add(new Tuple<IDraw, IDraw>(o, result));
                }
            }

            // Replacements are applied after the loop because changing a List while enumerating it
            // throws; each replaced member moves to the end of the list, which changes the draw
            // order.
            foreach (Tuple<IDraw, IDraw> elements in transformations) {
                objects.Remove(elements.Item1);
                objects.Add(elements.Item2);
            }

            return null;
        }

        #endregion
    }
}

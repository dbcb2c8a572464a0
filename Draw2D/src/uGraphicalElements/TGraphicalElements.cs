/*
 * Holds an ordered list of drawable elements and acts as one drawable for them. Draw forwards to
 * each element in list order, Bounds merges the element boxes, and Clip swaps clippable elements
 * for their clipped replacements. DebugInfo collects one text entry per element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using uTypes;
using Draw2D;

namespace uGraphicalElements
{
    /// <summary> This class stores a list of 2D-drawing elements and provides Drwawing methods form a part </summary>
    public class TGraphicalElements : IDraw
    {
        /// <summary>
        /// Add appends without checking for duplicates, so an element added twice is drawn twice.
        /// </summary>
        private List<IDraw> objects;

        /// <summary> class constructor </summary>
        public TGraphicalElements()
        {
            objects = new List<IDraw>();
        }

        /// <summary> get count of stored graphical elements </summary>
        public int Count
        {
            get
            {
                // Anz. gez. Elemente
                return objects.Count;
            }
        }

        public void Draw(ICadApplication CadApp)
        {
            foreach (IDraw obj in objects)
            {

                obj.Draw(CadApp);
            }
        }

        /// <summary>
        /// Returns the same object so callers can keep a reference to what they just added.
        /// </summary>
        public IDraw Add(IDraw obj)
        {
            objects.Add(obj);
            return obj;
        }

        public void Clip(IRect region, LineTypes lineStyle)
        {
            // Replacements are collected first because changing objects inside the foreach would
            // throw InvalidOperationException. Elements that are not clippable, or whose Clip
            // returns null, stay in place.
            HashSet<Tuple<IDraw, IDraw>> newClippedObjects = new HashSet<Tuple<IDraw, IDraw>>();
            foreach (IDraw obj in objects)
            {
                if (obj is IClippable)
                {
                    IDraw clip = (obj as IClippable).Clip(region, lineStyle);
                    if (clip != null) newClippedObjects.Add(new Tuple<IDraw, IDraw>(obj, clip));
                }
            }
            foreach (Tuple<IDraw, IDraw> clipPair in newClippedObjects)
            {
                // Replacements go to the end of the list, so clipped elements draw after unclipped
                // ones.
                objects.Remove(clipPair.Item1);
                objects.Add(clipPair.Item2);
            }
        }

        public void Clip(IPoint2D topLeft, IPoint2D bottomRight, LineTypes lineStyle)
        {
            Clip(new TRect(topLeft, bottomRight), lineStyle);
        }

        public TDebugInfo DebugInfo
        {
            get
            {
                TDebugInfo result = new TDebugInfo();
                foreach (IDraw obj in objects)
                {
                    // Elements without debug support still add a message, so the result has one
                    // entry per element.
                    if (obj is IDebug) result.Add((obj as IDebug).Debug);
                    else result.Add(String.Format("Graphical object '{0}' does not support debugging!", obj.ToString()));
                }
                return result;
            }
        }

        public void Clear()
        {
            objects.Clear();
        }

        public IBounds Bounds
        {
            get
            {
                // Stays null when the list is empty or no element reports bounds.
                IBounds bounds = null;
                foreach (IDraw obj in objects)
                {
                    IBounds objBounds = obj.Bounds;
                    if (objBounds != null)
                    {
                        // The first box is cloned so widening it does not change that element's
                        // own bounds.
                        if (bounds == null) bounds = (IBounds)objBounds.Clone();
                        else
                        {
                            // TopLeft keeps the largest y and BottomRight the smallest, so y grows
                            // upward. Boxes (0,10)-(5,0) and (3,12)-(8,2) merge to (0,12)-(8,0).
                            bounds.TopLeft.x = Math.Min(bounds.TopLeft.x, objBounds.TopLeft.x);
                            bounds.TopLeft.y = Math.Max(bounds.TopLeft.y, objBounds.TopLeft.y);
                            bounds.BottomRight.x = Math.Max(bounds.BottomRight.x, objBounds.BottomRight.x);
                            bounds.BottomRight.y = Math.Min(bounds.BottomRight.y, objBounds.BottomRight.y);
                        }
                    }
                }
                return bounds;
            }
        }
    }
}

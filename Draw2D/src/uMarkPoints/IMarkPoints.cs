/*
 * Internal IDraw type whose Add takes either an IMarkPoint or two Point2D values and a name,
 * returning an IMarkPoint in both cases.
 */
using Draw2D;
using uMarkPoint;
using uTypes;

namespace uMarkPoints
{
    interface IMarkPoints : IDraw
    {
        TDebugInfo DebugInfo { get; }
        IMarkPoint Add(IMarkPoint o);
        IMarkPoint Add(Point2D cp, Point2D p, string Name);
        void Clear();
    }
}

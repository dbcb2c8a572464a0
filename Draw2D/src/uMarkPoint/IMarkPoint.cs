/*
 * Extends IDraw with two Point2D methods and a name method; with no access modifier it is internal
 * to its assembly.
 */
using Draw2D;
using uTypes;

namespace uMarkPoint
{
    interface IMarkPoint : IDraw
    {
        Point2D CenterPoint();
        Point2D PointToMark();
        string PointName();
    }
}

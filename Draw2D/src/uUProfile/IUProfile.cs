/*
 * Extends IPart with the read-only string Beam and seven read-only doubles: Height, Width, Flange,
 * Web, R1, R2 and slope.
 */
using uPartInterfaces;

namespace uUProfile
{
    public interface IUProfile : IPart
    {
        string Beam { get; }

        double Height { get; }
        double Width { get; }
        double Flange { get; }
        double Web { get; }

        double R1 { get; }
        double R2 { get; }
        double slope { get; }
    }
}

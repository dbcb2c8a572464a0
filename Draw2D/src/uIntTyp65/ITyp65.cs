/*
 * Extends IPart with four read-only doubles and the read-only bool Lfixed.
 */
using uPartInterfaces;

namespace uIntTyp65
{
    public interface ITyp65 : IPart
    {
        double D2 { get; }
        double L { get; }
        double Kd { get; }
        double Gewicht { get; }
        bool Lfixed { get; }
    }
}

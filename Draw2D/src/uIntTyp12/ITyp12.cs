/*
 * Adds read-only numeric dimensions, Alpha among them, to the three part interfaces it extends; it
 * declares no setters.
 */
using uPartInterfaces;

namespace uIntTyp12
{
	public interface ITyp12 : IPart_Dyn_E_Dim_BlockPos, IPart_Dyn_E_Dim, IPart
	{
		double S1 { get; }

		double S2 { get; }

		double B { get; }

		double W1 { get; }

		double W2 { get; }

		double Q { get; }

		double R1 { get; }

		double R2 { get; }

		double R3 { get; }

		double L { get; }

		double D { get; }

		double Dx { get; }

		double N { get; }

		double P { get; }

		double GewM { get; }
		
		double H { get; }

		double Alpha { get; }
	}
}

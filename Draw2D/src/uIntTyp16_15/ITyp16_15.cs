/*
 * Adds ten read-only numeric values to the three part interfaces it extends.
 */
using uPartInterfaces;

namespace uIntTyp16_15
{
	public interface ITyp16_15 : IPart, IPart_Dyn_E_Dim_BlockPos, IPart_Dyn_E_Dim
	{
		double A1 { get; }

		double B1 { get; }

		double C { get; }

		double D { get; }

		double F { get; }

		double K { get; }

		double T { get; }

		double U_S { get; }

		double U_T { get; }

		double Gewicht { get; }
	}
}

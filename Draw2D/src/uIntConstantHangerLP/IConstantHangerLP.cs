/*
 * Read-only contract that adds a geo_typ string, a PartOf string and numeric dimension values to
 * the three part interfaces it extends. Every member is a getter.
 */
using uPartInterfaces;

namespace uIntConstantHangerLP
{   
	public interface IConstantHangerLP : IPart_Dyn_E_Dim_BlockPos, IPart_Dyn_E_Dim, IPart
	{
		string geo_typ { get; }
		string PartOf { get; }

		double A { get; }
		double C { get; }
		double d15 { get; }
		double Grade { get; }

		double h { get; }	
		double l { get; }
		double k1 { get; }
		double k2 { get; }
		double n { get; }

		double t1 { get; }
		double t2 { get; }
		double W { get; }

		double x  { get; }

		double B_G { get; }
		double bb_DA { get; }
		double bb_oksmp { get; }
		double smp_t { get; }
	}
}

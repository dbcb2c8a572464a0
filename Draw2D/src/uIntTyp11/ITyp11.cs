/*
 * Extends the three part interfaces with read-only members: geo_typ and PartOf strings, and
 * numeric dimensions under short names. The contract has only getters, so drawing code can read a
 * part's dimensions but has no setters to change them.
 */
using uPartInterfaces;

namespace uIntTyp11
{  
	public interface ITyp11 : IPart_Dyn_E_Dim_BlockPos, IPart_Dyn_E_Dim, IPart
	{
		string geo_typ { get; }
		string PartOf { get; }

		double A { get; }
		double B { get; }
		double C { get; }
		double D { get; }
		
		double D2 { get; }
		double H { get; }
		
		double L { get; }
		double O { get; }
		double P { get; }

		double X { get; }
		double N { get; }		
		double U { get; }

		double U1 { get; }

		double M1 { get; }
		double R1 { get; }

		double F { get; }
		double T1 { get; }

		double G { get; }
		double V { get; }
		double W { get; }
		double T { get; }
		double W1 { get; }
		double Y { get; }

		double Dl { get; }
		double Dl1 { get; }

		double H1 { get; }
		double H2 { get; }

		double M { get; }

		double L1 { get; }

		double Z { get; }
		double Z2 { get; }
	}
}

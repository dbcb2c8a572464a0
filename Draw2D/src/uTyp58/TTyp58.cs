/*
 * Holds the dimensions shared by the part variants whose numbers start with "58", plus a lookup
 * from a numeric key to a fixed value. MapDimsToProperties copies the part's dimension table into
 * protected fields. Derived classes such as TTyp58_3 read those fields directly when they generate
 * geometry, and the read-only properties expose the same values. The constructor is protected, so
 * the class is used only through subclasses.
 */
using Interface2D;
using uTypes;
using calcUnit;

using uPartInterfaces;
using Draw2D;

using uPart;

namespace uTyp58
{
	public class TTyp58 : TPart, IDraw, IPart, IDebug
	{
		/// <summary>
		/// Dimension values filled by MapDimsToProperties; subclasses read these fields directly
		/// instead of going through the properties.
		/// </summary>
		protected double fEmin;
		protected double fEmax;
		protected double fDxs;
		protected double fOD;
		protected double fN;
		protected double fLmin;
		protected double fL;
		protected double fLmax;
		protected double fA;
		protected double ft;
		protected double fH_Tele;
		protected double ft_Tele;

		protected TTyp58(IPartFactory PartFactory, ICreateParameter Parameter) : base(PartFactory, Parameter) {}

		#region Properties
		public double Emin { get { return fEmin; } }
		public double Emax { get { return fEmax; } }
		public double Dxs { get { return fDxs; } }
		public double OD { get { return fOD; } }
		public double N { get { return fN; } }
		public double Lmin { get { return fLmin; } }
		public double L { get { return fL; } }
		public double Lmax { get { return fLmax; } }
		public double A { get { return fA; } }
		public double t { get { return ft; } }
		public double H_Tele { get { return fH_Tele; } }
		public double t_Tele { get { return ft_Tele; } }
		#endregion

		#region Am Teil orientierte Methoden
		/// <summary>
		/// Parses KeyStr with Convert.ToInt32 and returns the matching value from the fixed table,
		/// or -1 for any key not listed. For example, "9" gives 88.9 and "12" gives -1. A
		/// non-numeric string makes Convert.ToInt32 throw FormatException, while a null string
		/// converts to 0 and so yields -1.
		/// </summary>
		public double GetOdFromKey(string KeyStr)
		{
			switch (System.Convert.ToInt32(KeyStr))
			{
				case 5:
					return 48.3;
				case 6:
					return 60.3;
				case 7:
					return 73.0;
				case 8:
					return 76.1;
				case 9:
					return 88.9;
				case 10:
					return 108.0;
				case 11:
					return 114.3;
				case 13:
					return 133.0;
				case 14:
					return 139.7;
				case 16:
					return 159.0;
				case 17:
					return 168.3;
				case 19:
					return 193.7;
				case 22:
					return 219.1;
				case 24:
					return 244.5;
				case 26:
					return 267.0;
				case 27:
					return 273.0;
				case 32:
					return 323.9;
				case 36:
					return 355.6;
				case 37:
					return 368.0;
				case 41:
					return 406.4;
				case 42:
					return 419.0;
				case 46:
					return 457.2;
				case 51:
					return 508.0;
				case 56:
					return 558.8;
				case 61:
					return 609.6;
				case 66:
					return 660.4;
				case 71:
					return 711.2;
				case 76:
					return 762.0;
				case 81:
					return 812.8;
				case 91:
					return 914.4;
				default:
					return -1;
			}
		}
		#endregion

		/// <summary>
		/// Fills every field from Dims except fL, which comes from Parameter1. Lmin and Lmax are
		/// only stored here, and the length is not clamped to them. fE is zeroed, and keys are
		/// looked up as strings or chars as they appear.
		/// </summary>
		protected override void MapDimsToProperties()
		{
			fTypeNo = Dims["Typ"].AsString;
			this.fE = 0;
			this.fEmin = Dims["Emin"].AsFloat;
			this.fEmax = Dims["Emax"].AsFloat;
			this.fDxs = Dims["Dxs"].AsFloat;
			this.fOD = Dims["OD"].AsFloat;
			this.fN = Dims['N'].AsFloat;
			this.fLmin = Dims["Lmin"].AsFloat;
			this.fL = Parameter1;
			this.fLmax = Dims["Lmax"].AsFloat;
			this.fA = Dims['A'].AsFloat;
			this.ft = Dims['t'].AsFloat;
			this.fH_Tele = Dims["H_Tele"].AsFloat;
			this.ft_Tele = Dims["t_Tele"].AsFloat;
		}
	}
}

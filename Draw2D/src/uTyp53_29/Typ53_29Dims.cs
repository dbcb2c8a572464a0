using uDimensions;

namespace uTyp53_29
{
    /// <summary>
    /// Housing of the roller guide; columns G_* of table Typ5329.
    /// </summary>
    public class Gehäuse
    {
        public double A, B, C, D, E, F, G, H, J, K, N, O, s, s2;

        public Gehäuse(TDims dims)
        {
            A = dims["G_A"].AsFloat; B = dims["G_B"].AsFloat; C = dims["G_C"].AsFloat; D = dims["G_D"].AsFloat;
            E = dims["G_E"].AsFloat; F = dims["G_F"].AsFloat; G = dims["G_G"].AsFloat; H = dims["G_H"].AsFloat;
            J = dims["G_J"].AsFloat; K = dims["G_K"].AsFloat; N = dims["G_N"].AsFloat; O = dims["G_O"].AsFloat;
            s = dims["G_s"].AsFloat; s2 = dims["G_s2"].AsFloat;
        }
    }

    /// <summary>
    /// Roller bearing on its channel; columns RL_* and, for the channel, U_* of table Typ5329.
    /// </summary>
    public class Rollenlager
    {
        public double A, B, D1, D2, Q, Y, Z;
        public UProfil U_Profile;

        public Rollenlager(TDims dims, double Parameter1)
        {
            A = dims["RL_A"].AsFloat; B = dims["RL_B"].AsFloat; D1 = dims["RL_D1"].AsFloat; D2 = dims["RL_D2"].AsFloat;
            Q = dims["RL_Q"].AsFloat; Y = dims["RL_Y"].AsFloat; Z = dims["RL_Z"].AsFloat;
            U_Profile = new UProfil(dims);
        }

        /// <summary>
        /// Channel section the bearing stands on.
        /// </summary>
        public class UProfil
        {
            public double Height, Width, Flange, Web, R1, R2, slope;

            public UProfil(TDims dims)
            {
                Height = dims["U_Height"].AsFloat; Width = dims["U_Width"].AsFloat; Flange = dims["U_Flange"].AsFloat;
                Web = dims["U_Web"].AsFloat; R1 = dims["U_R1"].AsFloat; R2 = dims["U_R2"].AsFloat; slope = dims["U_Slope"].AsFloat;
            }
        }
    }

    /// <summary>
    /// Support; columns AL_* of table Typ5329. N = 0 draws it without the step.
    /// </summary>
    public class Auflager
    {
        public double A, E, F, N;

        public Auflager(TDims dims)
        {
            A = dims["AL_A"].AsFloat; E = dims["AL_E"].AsFloat; F = dims["AL_F"].AsFloat; N = dims["AL_N"].AsFloat;
        }
    }

    /// <summary>
    /// Roller; columns R_* of table Typ5329.
    /// </summary>
    public class Rolle
    {
        public double D, L, n;

        public Rolle(TDims dims)
        {
            D = dims["R_D"].AsFloat; L = dims["R_L"].AsFloat; n = dims["R_n"].AsFloat;
        }
    }

    /// <summary>
    /// Fixing plate; columns BL_* of table Typ5329.
    /// </summary>
    public class Befestigungslasche
    {
        public double B, L, t;

        public Befestigungslasche(TDims dims)
        {
            B = dims["BL_B"].AsFloat; L = dims["BL_L"].AsFloat; t = dims["BL_t"].AsFloat;
        }
    }

    /// <summary>
    /// Flanged roller; columns SKR_* of table Typ5329.
    /// </summary>
    public class Spurkranzrolle
    {
        public double A, B, C, D, F, R;

        public Spurkranzrolle(TDims dims)
        {
            A = dims["SKR_A"].AsFloat; B = dims["SKR_B"].AsFloat; C = dims["SKR_C"].AsFloat;
            D = dims["SKR_D"].AsFloat; F = dims["SKR_F"].AsFloat; R = dims["SKR_R"].AsFloat;
        }
    }
}

using System;

namespace Designer.EarthQuake.Braces
{
    /// <summary>
    /// The axis a member is bent about.
    /// </summary>
    public enum Axis
    {
        bi_X,
        bi_Y
    }

    /// <summary>
    /// The section values of a member that the steel code checks read.
    /// </summary>
    public class Steel3Olcums
    {
        public double A;
        public Axis eksen;
        public double Iw;
        public double J;
        /// <summary>
        /// The plastic section modulus.
        /// </summary>
        public double Sw;
        public AxisModuli W = new AxisModuli();
        public AxisInertia I = new AxisInertia();
    }

    /// <summary>
    /// The elastic section moduli about X and Y, at the top flange, the bottom flange and the web.
    /// </summary>
    public class AxisModuli
    {
        public FibreModuli X = new FibreModuli();
        public FibreModuli Y = new FibreModuli();
    }

    public class FibreModuli
    {
        public double ustFlans;
        public double altFlans;
        public double govde;
    }

    public class AxisInertia
    {
        public double X;
        public double Y;
    }

    /// <summary>
    /// The steel code check of a member under its axial force, moment and shear (kN, cm): the
    /// normal stress N/A + M/W and the shear stress V/A against the allowable stresses.
    /// </summary>
    public class Steel3Code
    {
        public float CM;
        public float Nu;
        public float Mu;
        public float Vu;
        /// <summary>
        /// The member's length.
        /// </summary>
        public float lM;

        public Steel3Olcums Olcums = new Steel3Olcums();

        /// <summary>
        /// The allowable normal stress, kN/cm² (St 37: 14.4); the allowable shear stress is that
        /// over √3.
        /// </summary>
        public double SigmaEm = 14.4;

        public double Sigma { get; private set; }
        public double Tau { get; private set; }
        public bool DesignStatus { get; private set; }

        /// <summary>
        /// Checks the stresses without the earthquake rules: the moment about the axis eksen over
        /// the top flange modulus of that axis.
        /// </summary>
        public void DesignWithoutControlDeprem()
        {
            var w = Olcums.eksen == Axis.bi_X ? Olcums.W.X.ustFlans : Olcums.W.Y.ustFlans;
            Sigma = Math.Abs(Nu) / Olcums.A + CM * Math.Abs(Mu) / w;
            Tau = Math.Abs(Vu) / Olcums.A;
            DesignStatus = Sigma <= SigmaEm && Tau <= SigmaEm / Math.Sqrt(3);
        }
    }
}

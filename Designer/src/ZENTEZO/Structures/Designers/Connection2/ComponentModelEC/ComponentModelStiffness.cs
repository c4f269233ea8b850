/*
 * Computes stiffness coefficients for the components of a bolted beam-to-column joint. Each method
 * is an independent static formula that takes plain geometric and material values, or a bolt, and
 * returns one coefficient. The only shared state is the Infinit constant, which models springs of
 * unlimited stiffness. The base-plate and anchor-bolt methods combine springs in series by summing
 * reciprocals.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.ExceptionServices;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    /// <summary>
    /// EN1993-1-8: Values of Component Parameters
    /// </summary>
    public static class ComponentModelStiffness
    {
        #region Phyiscal Model

        /// <summary>
        /// double.MaxValue stands for an infinitely stiff spring. Its reciprocal is about 5.6e-309,
        /// so such a spring adds next to nothing to a series sum.
        /// </summary>
        static double Infinit = double.MaxValue;

        /// <summary>
        /// When stifned is false, B cancels out: 0.38·Avc/(B·z)·2B/z = 0.76·Avc/z², so Avc = 4000
        /// and z = 400 give 0.019. When stifned is true the result is 2B/z. A zero z gives infinity
        /// or NaN rather than an exception, because this is double arithmetic.
        /// </summary>
        public static double ColumnWebPanelInShear(double Avc,
            double B
            , double z, bool stifned)
        {
            double _k1 = 1;
            if (!stifned) { _k1 = 0.38 * Avc / (B * z); }

            //EN1993-1-8-Table 5.4
            return (_k1 * 2.0 * B) / z;
        }

        /// <summary>
        /// Returns k2·beff_c_wc·twc/dc, with k2 = 0.7 for an unstiffened web and 1 otherwise. For
        /// example, 200, 10 and 300 unstiffened give 0.7·2000/300 ≈ 4.67.
        /// </summary>
        public static double ColumnWebInCompression(double beff_c_wc
            , double twc, double dc, bool stifned)
        {
            //EN1993-1-8-Table 5.4
            double _k2 = 1;
            if (!stifned) { _k2 = 0.7; }

            return (_k2 * 1 * beff_c_wc * twc) / dc;
        }

        /// <summary>
        /// Has the same form as the compression case, but the 0.7 reduction applies whenever
        /// weldedconnection_stifned is false.
        /// </summary>
        public static double ColumnWebInTension(double beff_c_wc
            , double twc,
            double dc, bool weldedconnection_stifned)
        {
            double _k3 = 1;
            if (!weldedconnection_stifned) { _k3 = 0.7; }

            return (_k3 * beff_c_wc * twc) / dc;
        }



        /// <summary>
        /// Plate bending stiffness is leff·t³/(4·m³), and the end-plate and cleat methods below use
        /// the identical form. For example, leff = 200, tfc = 20 and m = 40 give 1,600,000/256,000
        /// = 6.25. Because m is cubed, halving m multiplies the result by eight.
        /// </summary>
        public static double ColumnFlangeInBending(double leff, double tfc,
            double m)
        {
            return (leff * tfc * tfc * tfc) / (4 * m * m * m);
        }


        public static double EndPlateInBending(double leff, double tp,
            double m)
        {
            return (leff * tp * tp * tp) / (4 * m * m * m);
        }



        public static double FlangeCleatInBending(double leff, double ta,
            double m)
        {
            return (leff * ta * ta * ta) / (4 * m * m * m);
        }

        /// <summary>
        /// Equals 5·bolt.As, so As = 245 gives 1225.
        /// </summary>
        public static double BoltInTension(BoltConnector bolt)
        {
            return (8.0 * bolt.As) / 1.6;
        }

        /// <summary>
        /// Computes nb·dm16²·fub/(1.5·E), so doubling dm16 quadruples the stiffness.
        /// </summary>
        public static double BoltInShear(double nb, double dm16, double d, double fub,
            double E, bool preload)
        {
            return (nb * dm16 * dm16 * fub) / (1.5 * E);
        }

        /// <summary>
        /// With beta_b fixed at 1, the result is 24·nb·dm16·fu·t/(1.5·E), which is linear in each
        /// factor.
        /// </summary>
        public static double BoltInBearing(double nb,
            double eb,
            double t,
            double dm16, double d, double pb, double fu, double E
            , bool preload)
        {
            double beta_b = 1;
            return (nb * 24 * beta_b * dm16 * fu * t) / (1.5 * E);
        }

        /// <summary>
        /// Scales the contact area beff·leff by the ratio Ec/E.
        /// </summary>
        public static double ConcreteInCompression(double Ec, double E
            , double beff, double leff)
        {
            return (beff * leff * Ec) / E;
        }
        /// <summary>
        /// Plate bending stiffness in series with two infinitely stiff springs, scaled by 2·As/Lb.
        /// </summary>
        public static double BasePlateInBendingUnderTension(double Lb,
            double leff,
            double tp, double m, double As)
        {
            double K_6 = Infinit;
            double K_17 = Infinit;
            double K_5 = (leff * tp * tp * tp) / (4 * m * m * m);

            // K_6 and K_17 are Infinit, so their reciprocals vanish and K_16 ≈ K_5, making the
            // result about 2·K_5·As/Lb. If leff or tp is zero, K_5 is 0, 1/K_5 is infinity and
            // K_16 becomes 0.
            double K_16 = 1 / ((1 / K_6) + 1 / (K_5) + (1 / K_17));

            return (2 * K_16 * As) / Lb;
        }





        /// <summary>
        /// Evaluates the same series combination and scaling as BasePlateInBendingUnderTension, so
        /// for equal arguments both return the same value.
        /// </summary>
        public static double AnchorBoltInTension(double Lb,
            double leff,
            double tp, double m, double As)
        {
            //(concrete in tension) is assumed to be infinite
            double K_6 = Infinit;
            double K_18 = Infinit;
            double K_5 = (leff * tp * tp * tp) / (4 * m * m * m);

            double K_17 = Infinit;

            double K_16 = 1 / ((1 / K_6) + 1 / (K_5) + (1 / K_17));

            return (2 * K_16 * As) / Lb;
        }


        #endregion

        /// <summary>
        /// BASIC RATIONALE:
        /// R0 edit: Rotational stiffness with equation
        /// 
        /// </summary>
        /// <param name="column"></param>
        /// <param name="endplate"></param>
        /// <param name="bolt"></param>
        public static void CalculateRotationalStifness_BeamToColumnEndPlateBolt(
            Frame column, PartPlateFrameEndRectangle endplate, BoltLinear bolt)
        {

        }


    }
}

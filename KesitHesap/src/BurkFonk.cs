/*
 * Static helpers that take section inertias, lengths and material or DesignMap.MapFrame data and
 * return scalar or Vec2f results; MCr23 is the only method here that chains calls, feeding a
 * MCr23uniform result into its list overload.
 */
using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements.Frames;
using Genel;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;

namespace KesitHesap
{
    internal static class BurkFonk
    {
        /// <summary>
        /// The next overload takes a Frame in place of the separate SectionContainer and
        /// FrameMaterial.
        /// </summary>
        internal static double Ncr(double LCr, SectionContainer Section, FrameMaterial Material, bool Axis2)
        {
            return 0;
        }
        internal static double Ncr(double LCr, Frame frm, bool Axis2)
        {
            return 0;
        }

        internal static double NcrTF(double Iw, double It, DesignMap.MapFrame desfrm)
        {
            return 0;
        }

        #region Eksantrik yuklemeli yuklemede MCr buryulma momenti

        /// <summary>
        /// MCrUni is assigned before the list overload runs because that call needs it as input,
        /// and C1 is passed straight through as that call's out argument.
        /// </summary>
        internal static Vec2f MCr23(float Iw, float It,DesignMap.MapFrame desfrm, IList<Vec2f> M2M3In5Pnts, out float MCrUni, out Vec2f C1)
        {
            MCrUni = MCr23uniform(Iw, It, desfrm);
            return MCr23(MCrUni, M2M3In5Pnts, out C1);
        }

        internal static float MCr23(float MCrUni, IList<float> M2M3In5Pnts)
        {
            return 0;
        }
        internal static Vec2f MCr23(float MCrUni, IList<Vec2f> M2M3In5Pnts, out Vec2f C1)
        {
            C1 = default(Vec2f);
            return default(Vec2f);
        }

        internal static float MCr23uniform(float Iw, float It,DesignMap.MapFrame desfrm)
        {
            return 0;
        }
        internal static float MCr23uniform(float Iz, float It, float Iw_Iz, float LCrBurulma, float E, float G)
        {
            return 0;
        }
        #endregion

    }
}

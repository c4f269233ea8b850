using System;
using System.Collections.Generic;
using System.Linq;
using SectionDesigner;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using static KesitHesap.KesitKontrol.StaticResultOrganiser.ResultFrame;

namespace KesitHesap
{
    /// <summary>
    /// The data the member checks share for one map frame.
    /// </summary>
    public static class FrameCheck
    {
        /// <summary>
        /// The design combinations of a frame and their forces at its design points.
        /// </summary>
        internal class FrameTasarSabit
        {
            internal DesignMap.MapFrame Frm;
            internal List<CombEk> Combs;
            internal List<PointCmb> Noktalar = new List<PointCmb>();

            internal FrameTasarSabit(DesignMap.MapFrame Frm, List<CombEk> Combs)
            {
                this.Frm = Frm;
                this.Combs = Combs;
                foreach (var p in Frm.AllResults().Where(p => p.tesir != null))
                    Noktalar.Add(new PointCmb { Pnt = p, Cmbs = Combs.Select(c => new CombBil { Cmb = c, Pnt = p, T = c.Res(p) }).ToList() });
            }

            /// <summary>
            /// Every combination at every design point.
            /// </summary>
            internal IEnumerable<CombBil> Hepsi => Noktalar.SelectMany(n => n.Cmbs);

            /// <summary>
            /// One combination's forces at a design point.
            /// </summary>
            internal class CombBil
            {
                internal CombEk Cmb;
                internal ResultPnt Pnt;
                internal Tesir T;
            }

            /// <summary>
            /// A design point of the frame with its combinations.
            /// </summary>
            internal class PointCmb
            {
                internal ResultPnt Pnt;
                internal List<CombBil> Cmbs;
            }
        }

        /// <summary>
        /// The section values a check works with, in m, kN and kN/m² (EN 1993-1-1 3.2.6: E =
        /// 210000 MPa, G = 81000 MPa), the section's own (in the model's length unit) brought to m
        /// by the structure's LengthScale. The y axis is the major one, whose moment is M2.
        /// </summary>
        internal class CalcForSection
        {
            internal const double E = 210000000, G = 81000000;
            internal GeometricSection Kes;
            internal double A, Iy, Iz, It, Iw, Wply, Wplz, Wely, Welz, Avz, Avy;
            internal double h, b, tw, tf, r, fy, eps;

            internal CalcForSection(DesignMap.MapFrame frm)
            {
                Kes = frm.Frames[0].Frame.Section;
                EC3FrameChk.fyEps(frm.Frames[0].Frame, out float fyMPa, out float e);
                fy = fyMPa * 1000.0;
                eps = e;
                double s = DesignMap.desmap.Yapi.LengthScale, s2 = s * s, s3 = s2 * s, s4 = s2 * s2;
                A = Kes.Area * s2;
                Iy = Kes.MomentOfInertiaY * s4;
                Iz = Kes.MomentOfInertiaZ * s4;
                It = Kes.TorsionConstant * s4;
                Iw = Kes.WarpingConstant * s4 * s2;
                Wely = Kes.ElasticModulusY * s3;
                Welz = Kes.ElasticModulusZ * s3;
                // A section built from its sizes holds no plastic moduli: its outline's (in m).
                var pr = Kes.PlasticModulusY > 0 && Kes.PlasticModulusZ > 0 ? null : Kes.GetSectionProperties(s);
                Wply = Kes.PlasticModulusY > 0 ? Kes.PlasticModulusY * s3 : pr.Wplx > 0 ? pr.Wplx : Wely;
                Wplz = Kes.PlasticModulusZ > 0 ? Kes.PlasticModulusZ * s3 : pr.Wply > 0 ? pr.Wply : Welz;
                var wf = (Kes as IWideFlange)?.GetWideFlange();
                if (wf != null)
                {
                    h = wf.h * s; b = wf.b * s; tw = wf.tw * s; tf = wf.tf * s; r = wf.r1 * s;
                }
                // EN 1993-1-1 6.2.6(3): the shear area of a rolled I section loaded parallel to its
                // web, and the area of its flanges across it.
                Avz = Kes.ShearAreaZ > 0 ? Kes.ShearAreaZ * s2 : wf != null ? Math.Max(A - 2 * b * tf + (tw + 2 * r) * tf, (h - 2 * tf) * tw) : A / 2;
                Avy = Kes.ShearAreaY > 0 ? Kes.ShearAreaY * s2 : wf != null ? 2 * b * tf : A / 2;
            }
        }
    }
}

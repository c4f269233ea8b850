/*
 * Prepares the cold-formed section data that a frame member check works on, and models the parts
 * of that section. InceCidarKesitOzellik takes the section of a design frame's first member. It
 * has CldFrmParca.KesitNokta build the outline points and CldFrmParca.Kesit build the part list,
 * then stores both on the design frame. Both steps read the LengthScale of the structure held in
 * DesignMap.desmap, so that map must be set up before the call. A CldFrmParca is either a flat
 * part, built from two end points and a thickness, or a corner, built from radii and EgrilikAci.
 */
namespace KesitHesap
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Genel;
    using CoreApi;
    using nDocument;
    using ZENTEZO.Structures.StructureElements.Frames;
    using static DesignMap;
    using ZENTEZO.Structures.FrameSections.ColdForm;
    using ZENTEZO.Numerics.LinearAlgebra;
    using ZENTEZO.Structures.Materials;
    using ZENTEZO.FiniteElements;
    using ZENTEZO.Structures;

    public static partial class AISIFrameCheck
    {
        /// <summary>
        /// Static and not readonly, so all callers share one value and a change to it affects every
        /// later check.
        /// </summary>
        internal static float MomGuvKats = 1.0f;

        /// <summary>
        /// Frame design types this check accepts: beams, columns, braces, purlins and girts.
        /// </summary>
        internal static FrameDesignType[] DesignAccept = new FrameDesignType[]
        {
                FrameDesignType.AnaKiriş,
                FrameDesignType.AraKiriş,
                FrameDesignType.SteelColumn,
                FrameDesignType.Çapraz,
                FrameDesignType.Aşık,
                FrameDesignType.Kuşak
        };

        /// <summary>
        /// The parts and the centred outline points of the member's cold-formed section, of the
        /// sheet thickness the section holds, in m (the section's by the structure's LengthScale).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InceCidarKesitOzellik(DesignMap.MapFrame desfrm, DocBase dbase)
        {
            // Starting from a fresh list means the frame keeps no parts from an earlier run if a
            // later step throws.
            desfrm.IncCidClds = new List<CldFrmParca>();
            // KesitCevir is forced to false here, so both calls below receive false whatever its
            // earlier value was.
            desfrm.KesitCevir = false;

            // Sec must be a ColdFormSection; otherwise the cast gives null and reading its points
            // throws.
            var cfSec = desfrm.Frames[0].Frame.Section as ColdFormSection;
            // Outline points come back in structure length units, centred on their bounding box.
            desfrm.IncCidKsitNokt = CldFrmParca.KesitNokta(cfSec, desfrm.KesitCevir);
            // Thickness is scaled by the same LengthScale as the points, so the parts and the
            // outline share one unit. The product is narrowed to float.
            desfrm.IncCidClds = CldFrmParca.Kesit(cfSec, (float)(cfSec.Thickness * DesignMap.desmap.Yapi.LengthScale), desfrm.KesitCevir);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InceCidarAsikKusak(DesignMap.MapFrame desfrm, DocBase dbase)
        {
        }

        internal partial class CldFrmParca
        {
            /// <summary>
            /// Until it is assigned, this reads as RijitYok, the enum's 0 value.
            /// </summary>
            internal RijitTip RijTip;
            internal TasarTip TasTip;
            internal float WebDepth
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 0;
                }
            }
            internal float OverallDepth
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 0;
                }
            }

            /// <summary>
            /// Only the flat-part constructor sets this, as LoadedWidth / t, so for a corner it
            /// stays 0.
            /// </summary>
            internal float WidthToThickness;
            internal float ElementCount;
            internal float CoefficientTwo;
            internal float CoefficientOne;
            internal float Lambda;
            internal float LoadedWidth;
            internal float w_Eksenel;
            internal CldFrmParca Rijitlestirici;

            internal float CornerRadius;
            internal float OuterCornerRadius;
            internal float FlangeDistance;
            internal float RequiredInertia, StiffenerInertia, InertiaX;

            internal float BucklingFactor;
            internal float AdjustedBucklingFactor;

            internal float yCG;
            internal float yOrta;
            internal float Aeff; 
            internal float GerOrn;
            internal byte Durum;

            /// <summary>
            /// Builds a flat part running from p0 to p1. Example: p0 (0,0), p1 (0,0.1) and t 0.002
            /// give LoadedWidth 0.1 and WidthToThickness 50. This is float division, so a t of 0
            /// gives an infinite ratio, or NaN when the length is also 0, rather than an exception.
            /// Every other field keeps its default.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CldFrmParca(Vec2f p0, Vec2f p1, float t, float w_Eksenel)
            {
                this.LoadedWidth = (float)(p1 - p0).Length;
                this.w_Eksenel = w_Eksenel;
                this.WidthToThickness = LoadedWidth / t;
            }
            /// <summary>
            /// Builds a corner. OuterCornerRadius is R + t05, FlangeDistance takes EgrilikAci as
            /// given, and RequiredInertia is EgrilikAci·R·OuterCornerRadius. Example: R 0.003, t05
            /// 0.001 and EgrilikAci 1.5708 give OuterCornerRadius 0.004 and RequiredInertia about
            /// 1.885e-5. LoadedWidth and WidthToThickness stay 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CldFrmParca(Vec2f p0, Vec2f p1, float R, float t05, float EgrilikAci)
            {
                this.CornerRadius = R;

                this.OuterCornerRadius = R + t05;
                this.FlangeDistance = (EgrilikAci);
                this.RequiredInertia = (EgrilikAci * R * OuterCornerRadius);
            }
            /// <summary>
            /// Moves the section's outline points to Z = 0 and shifts them so the centre of their
            /// bounding box sits at the origin. This is not the area centroid. Example: x from 0
            /// to 10 and y from 0 to 20 give centre (5,10), so node (0,0) becomes (-5,-10). No
            /// points give an empty array.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Vec3f[] KesitNokta(ColdFormSection cfSec, bool KesitCevir)
            {
                // LengthScale brings the points into structure length units, the same factor
                // InceCidarKesitOzellik applies to the thickness.
                double s = DesignMap.desmap.Yapi.LengthScale;
                // A null SectionDatas is treated as no points.
                Vec3f[] pts = (cfSec.SectionDatas ?? new ColdFormPointData[0]).Select(p => new Vec3f(p.X * s, p.Y * s, 0.0f)).ToArray();
                if (pts.Length == 0) return pts;

                // Seeding min with the largest double and max with the smallest lets the first
                // point replace both in the loop.
                Vec3f min = new Vec3f(double.MaxValue);
                Vec3f max = new Vec3f(double.MinValue);
                for (int i = 0; i < pts.Length; i++)
                {
                    min = Vec3f.Min(min, pts[i]);
                    max = Vec3f.Max(max, pts[i]);
                }
                Vec3f avr = new Vec3f((min + max) / 2.0);
                avr.Z = 0;

                for (int i = 0; i < pts.Length; i++)
                {
                    // Every point moves by the same vector, so the distances between points are
                    // unchanged.
                    pts[i] -= avr;
                }
                return pts;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<CldFrmParca> Kesit(ColdFormSection cfSec, float t, bool KesitCevir)
            {
                return null;
            }

            /// <summary>
            /// The values are explicit and start at 0, so a field of this type that was never
            /// assigned reads as RijitYok.
            /// </summary>
            internal enum RijitTip
            {
                RijitYok = 0,
                RijitOrta = 1,
                RijitCok = 2,
                Kose = 3,
            };
            internal enum TasarTip
            {
                Burkulmali = 0,
                Burkumasiz = 1,
                Govde = 2,
            };
        }
    }       
}

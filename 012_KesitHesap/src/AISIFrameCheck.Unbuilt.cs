namespace KesitHesap
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Genel;
    using nDocument;
    using ZENTEZO.Structures.StructureElements.Frames;
    using ZENTEZO.Structures.FrameSections.ColdForm;
    using ZENTEZO.Structures.Materials;

    public static partial class AISIFrameCheck
    {
        /// <summary>
        /// Frame design types this check accepts.
        /// </summary>
        internal static FrameDesignType[] DesignAccept = new FrameDesignType[]
        {
                FrameDesignType.Beam,
                FrameDesignType.CastellBeam,
                FrameDesignType.Column,
                FrameDesignType.GirderEccentricBrace,
                FrameDesignType.Brace,
                FrameDesignType.GirderSingletonBrace
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InceCidarKesitOzellik(DesignMap.MapFrame desfrm, DocBase dbase)
        {
            desfrm.IncCidClds = new List<CldFrmParca>();
            desfrm.KesitCevir = false;

            // Sec must be a ColdFormSection; otherwise the cast gives null and reading its Nodes
            // throws.
            desfrm.IncCidKsitNokt = CldFrmParca.KesitNokta(desfrm.Sec as ColdFormSection, desfrm.KesitCevir);
            // Mat.Matyasi must be a SteelMaterial; otherwise the cast gives null and reading
            // Thickness throws.
            desfrm.IncCidClds = CldFrmParca.Kesit(desfrm.Sec as ColdFormSection, (desfrm.Mat.Matyasi as SteelMaterial).Thickness, desfrm.KesitCevir);
        }

        internal partial class CldFrmParca
        {
            /// <summary>
            /// Moves the section nodes to Z = 0 and shifts them so the centre of their bounding box
            /// sits at the origin. This is not the area centroid. Example: x from 0 to 10 and y
            /// from 0 to 20 give centre (5,10), so node (0,0) becomes (-5,-10). No nodes give an
            /// empty array.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Vec3f[] KesitNokta(ColdFormSection cfSec, bool KesitCevir)
            {
                Vec2f[] npts = cfSec.Nodes;
                Vec3f[] pts = new Vec3f[npts.Length];
                {
                    for (int i = 0; i < pts.Length; i++)
                    {
                        pts[i] = new Vec3f(npts[i], 0.0f);
                    }
                }

                Vec3f min = new Vec3f(double.MaxValue);
                Vec3f max = new Vec3f(double.MinValue);
                for (int i = 0; i < pts.Length; i++)
                {
                    min = Vec3f.Min(min, pts[i]);
                    max = Vec3f.Max(max, pts[i]);
                }
                Vec3f avr = new Vec3f((min + max) / 2.0);
                // Keeps the shift in the section plane so Z stays 0 for every point.
                avr.Z = 0;

                for (int i = 0; i < pts.Length; i++)
                {
                    pts[i] -= avr;
                }
                return pts;
            }
        }
    }
}

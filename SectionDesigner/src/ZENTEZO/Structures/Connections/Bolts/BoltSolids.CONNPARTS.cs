using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.Connections.Bolts
{
    // Display solids of the bolt assembly parts (the bolt connectors draw them): each is the part's
    // outline at its bottom and at its top, along the local z axis from the origin.
    internal static class BoltPartSolid
    {
        internal static SolidFaceBrep[] Prism(int sides, double radius, double height)
        {
            var bottom = Enumerable.Range(0, sides + 1).Select(i => new Vector3d(radius * Math.Cos(2 * Math.PI * i / sides), radius * Math.Sin(2 * Math.PI * i / sides), 0)).ToArray();
            var top = bottom.Select(p => p + Vector3d.ZAxis * height).ToArray();
            return new[] { new SolidFaceBrep(new CurveBrep(bottom)), new SolidFaceBrep(new CurveBrep(top)) };
        }
    }

    public partial class Bolt
    {
        /// <summary>
        /// The shank as a round prism of the bolt's diameter over its head and threaded length.
        /// </summary>
        public SolidFaceBrep[] GetDisplaySolid(bool withhead, bool withthread)
        {
            return BoltPartSolid.Prism(16, Diameter / 2, (withhead ? HeadHeight : 0) + (withthread ? ThreadLength : 0));
        }
    }

    public partial class Nut
    {
        /// <summary>
        /// The nut as a hexagonal prism of its corner width and height.
        /// </summary>
        public SolidFaceBrep[] GetDisplaySolid(bool a, bool b)
        {
            return BoltPartSolid.Prism(6, CornerWidth / 2, Height);
        }
    }

    public abstract partial class WasherBase
    {
        /// <summary>
        /// The washer as a thin round prism of its thickness.
        /// </summary>
        public SolidFaceBrep[] GetDisplaySolid(bool a, bool b)
        {
            return BoltPartSolid.Prism(16, GetCenterThickness() * 4, Thickness);
        }
    }
}

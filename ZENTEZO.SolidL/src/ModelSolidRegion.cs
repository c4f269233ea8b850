using System;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL
{
    /// <summary>
    /// An object of the model that has a solid.
    /// </summary>
    public interface ISolidModel
    {
        Solid Solid { get; }
    }

    /// <summary>
    /// A solid made ready for clash tests: its box, and the volume it shares with another region.
    /// </summary>
    public class ModelSolidRegion
    {
        public ModelSolidRegion(Solid solid)
        {
            Solid = solid;
            Box = SolidBoolenear.Box(solid.Faces.SelectMany(f => f.Bound.Points));
        }

        public Solid Solid { get; }

        public BoundingBoxD Box { get; }

        /// <summary>
        /// One result when the solids share volume, none when they do not. Its interference
        /// tells how deep they go into each other as a negative normal distance: the smallest
        /// side of the box of the shared part (two 0.1 thick plates crossing give -0.1).
        /// </summary>
        public ModelSolidRegionIntersection[] Intersect(ModelSolidRegion other)
        {
            if (!SolidBoolenear.Overlap(Box, other.Box))
                return new ModelSolidRegionIntersection[0];
            var common = SolidBoolenear.Intersect(Solid, other.Solid);
            if (common.Faces.Length == 0)
                return new ModelSolidRegionIntersection[0];
            var box = SolidBoolenear.Box(common.Faces.SelectMany(f => f.Bound.Points));
            var size = box.Max - box.Min;
            var depth = Math.Min(size.X, Math.Min(size.Y, size.Z));
            return new[] { new ModelSolidRegionIntersection { Interferences = new[] { new SolidInterference { NormalDistance = -depth } } } };
        }
    }

    public class ModelSolidRegionIntersection
    {
        public SolidInterference[] Interferences { get; set; } = new SolidInterference[0];
    }

    /// <summary>
    /// How far two faces lie from each other along their normal (negative when they overlap).
    /// </summary>
    public class SolidInterference
    {
        public double? NormalDistance { get; set; }
    }

    public partial class Solid
    {
        /// <summary>
        /// The solid's region for clash tests, made when first needed.
        /// </summary>
        public ModelSolidRegion Region { get; set; }

        /// <summary>
        /// The bounding volumes of the solid: its box and the sphere around that box.
        /// </summary>
        public object[] Bounds
        {
            get
            {
                var box = SolidBoolenear.Box(Faces.SelectMany(f => f.Bound.Points));
                var center = (box.Min + box.Max) * 0.5;
                return new object[] { box, new BoundingSphereD(center, (box.Max - center).Length) };
            }
        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace TalmeBex
{
    /// <summary>
    /// Helpers on a whole exchange model.
    /// </summary>
    public static class AuxiliaryMethods
    {
        /// <summary>
        /// How close two points must be to count as one.
        /// </summary>
        public static double CollapseTolerance = 1e-3;

        /// <summary>
        /// Moves every point of the model (members' ends, plates' and floors' corners, bolts'
        /// ends, fittings' origins) that lies within CollapseTolerance of a point met before onto
        /// that point, so that points meant to be the same are the same.
        /// </summary>
        public static void NeeredPointsCollapse(Yapı yapı)
        {
            var seen = new List<Points3d>();
            IEnumerable<Points3d> PartPoints(PartData p)
            {
                switch (p)
                {
                    case BeamData b: return new[] { b.Start, b.End, b.MidPoints };
                    case PlateData pl: return pl.PlatePoints ?? new Points3d[0];
                    case FloorData f: return f.Points ?? new Points3d[0];
                    case ShearWallPart s: return new[] { s.StartPoint, s.EndPoint };
                    default: return new Points3d[0];
                }
            }
            var all = (yapı.elemanlar ?? new List<PartData>()).SelectMany(PartPoints)
                .Concat((yapı.bolts ?? new List<BoltPart>()).SelectMany(b => new[] { b.FirstPosition, b.SecondPosition }))
                .Concat((yapı.planecuts ?? new List<Fitting>()).Select(c => c.Origin));
            foreach (Points3d p in all)
            {
                if (p == null) continue;
                Points3d near = seen.FirstOrDefault(s => (s.X - p.X) * (s.X - p.X) + (s.Y - p.Y) * (s.Y - p.Y) + (s.Z - p.Z) * (s.Z - p.Z) <= CollapseTolerance * CollapseTolerance);
                if (near == null)
                    seen.Add(p);
                else
                {
                    p.X = near.X;
                    p.Y = near.Y;
                    p.Z = near.Z;
                }
            }
        }
    }
}

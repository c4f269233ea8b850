using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace SectionDesigner.VariableSections
{
    /// <summary>
    /// The outline points of a region at a variable section's station, as 3D points (z = 0).
    /// </summary>
    public class Vector3ds : List<Vector3d>
    {
        public static implicit operator Vector3ds(Vector2d[] points)
        {
            var list = new Vector3ds();
            list.AddRange(points.Select(p => new Vector3d(p.X, p.Y, 0)));
            return list;
        }
    }
}

using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.WindWall
{
    public partial class WindWallCreater
    {
        /// <summary>
        /// The key of the wall's columns (set by the static constructor).
        /// </summary>
        public static string ColumnKey;

        /// <summary>
        /// The value kept under the property's name (null until set).
        /// </summary>
        object Get([CallerMemberName] string name = null) => Attributes.GetValue(name, null);

        void Set(object value, [CallerMemberName] string name = null) => Attributes.SetValue(name, value);

        SteelColumn column1, column2;
        Vector3d wallstart, wallend;
        Vector3d? middpoint;

        /// <summary>
        /// The wall CreateElements lays: its side columns, its two sides (start, the foot of the
        /// first side, and end, the head of the other) and its middle point, if any.
        /// </summary>
        void SetWall(SteelColumn column1, SteelColumn column2, Vector3d start, Vector3d end, Vector3d? middpoint)
        {
            this.column1 = column1;
            this.column2 = column2;
            wallstart = start;
            wallend = end;
            this.middpoint = middpoint;
            windcolumn = null;
        }

        SteelColumn windcolumn;

        /// <summary>
        /// The wind column on the middle point's line, from the ground up to the roof frame, of the
        /// first side column's steel (made once for the wall, so that the girts and the columns
        /// hold the same one).
        /// </summary>
        SteelColumn WindColumn()
        {
            var foot = new Vector3d(middpoint.Value.X, middpoint.Value.Y, 0);
            return windcolumn ??= new SteelColumn(foot, FindTop(foot, out Frame roof), ColumnSection, column1?.Material as ZENTEZO.Structures.Materials.FrameSteelMaterial);
        }

        /// <summary>
        /// The wall's bays, each from a side column (the girts' first frame) to the wind column,
        /// or to the other side column with no wind column. None without both side columns.
        /// </summary>
        (Frame, Frame)[] GirtBays()
        {
            if (column1 == null || column2 == null)
                return new (Frame, Frame)[0];
            return middpoint == null ? new (Frame, Frame)[] { (column1, column2) } : new (Frame, Frame)[] { (column1, WindColumn()), (column2, WindColumn()) };
        }

        /// <summary>
        /// The roof's point over a point of the wall, and the roof frame it lies on: of the side
        /// columns' model's frames that run along the wall (not upright), the highest over the
        /// point. With none, the point on the line between the side columns' heads (or the point
        /// itself with no columns).
        /// </summary>
        Vector3d RoofPointOver(Vector3d bottom, out Frame roof)
        {
            roof = null;
            var along = new Vector3d(wallend.X - wallstart.X, wallend.Y - wallstart.Y, 0).Normalize();
            var top = bottom;
            foreach (var frame in (column1?.Structure ?? column2?.Structure)?.Frames.OfType<Frame>() ?? Enumerable.Empty<Frame>())
            {
                var d = frame.EndPoint - frame.StartPoint;
                var plan = new Vector3d(d.X, d.Y, 0);
                if (plan.Length < 1e-9 || plan.Normalize().Cross(along).Length > 1e-6)
                    continue;
                var t = new Vector3d(bottom.X - frame.StartPoint.X, bottom.Y - frame.StartPoint.Y, 0).Dot(plan) / plan.Dot(plan);
                var p = frame.StartPoint + d * t;
                if (t < -1e-9 || t > 1 + 1e-9 || new Vector3d(p.X - bottom.X, p.Y - bottom.Y, 0).Length > 1e-6 * plan.Length || (roof != null && p.Z <= top.Z))
                    continue;
                roof = frame;
                top = p;
            }
            if (roof == null && column1 != null && column2 != null)
            {
                var h1 = column1.EndPoint;
                var h2 = column2.EndPoint;
                var span = new Vector3d(h2.X - h1.X, h2.Y - h1.Y, 0);
                top = h1 + (h2 - h1) * (new Vector3d(bottom.X - h1.X, bottom.Y - h1.Y, 0).Dot(span) / span.Dot(span));
            }
            return top;
        }
    }

    public static class WindWallPointExtensions
    {
        extension(ref Vector3d point)
        {
            /// <summary>
            /// Whether the point stands for another element's point. A Vector3d is a plain value
            /// that refers to no element, so it is never referenced; setting it false keeps that.
            /// </summary>
            public bool IsReferenced
            {
                get => false;
                set { }
            }
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    // The weld's pieces (WeldParts) found from the two parts it joins.
    public partial class Weld
    {
        /// <summary>
        /// Sets the weld up from its parts: its pieces are the edges of the welded part that lie
        /// on a face of the main part, each a fillet of the weld's throat. A welded plate gives
        /// its outline's edges, welded on both sides of the plate (one side when the weld is a
        /// butt weld); a welded member gives the edges of its section at the end standing on the
        /// main part (where the end is cut, at its cut), each welded on the outer side. A main plate's faces are its two sides, a
        /// main member's the faces along its section's edges. When the welded part lies on no face
        /// of the main part, the two are taken the other way round.
        /// </summary>
        public new void Set()
        {
            var parts = Pieces(WeldedPart, MainPart);
            defaultweldsedgepart = (parts.Length > 0 ? parts : Pieces(MainPart, WeldedPart)).ToArray();
        }

        WeldPart[] Pieces(IContainModel welded, IContainModel main)
        {
            var parts = new List<WeldPart>();
            var faces = Faces(main);
            if (faces.Length == 0)
                return new WeldPart[0];
            float a = (float)(FilletSizeValue > 0 ? FilletSizeValue : a1main);
            double tolerance = pointonplanedgittolerance * 1000;
            foreach (var edge in Edges(welded, out var twosided, out var thickness))
            {
                var face = faces.FirstOrDefault(f => f.Item2(edge[0], tolerance) && f.Item2(edge[1], tolerance));
                if (face == null)
                    continue;
                var surface = new WeldConnectionSurface(edge, face.Item1, thickness, false, parts.Count);
                parts.Add(new WeldPart(this, surface, null) { a1 = a, a2 = twosided && WeldType1 != WeldType.Butt ? a : 0 });
            }
            return parts.ToArray();
        }

        /// <summary>
        /// The edges a part can be welded along: a plate's outline; a member's section outline at
        /// its two ends.
        /// </summary>
        static IEnumerable<Vector3d[]> Edges(IContainModel part, out bool twosided, out float thickness)
        {
            twosided = part is PartPlate;
            thickness = 0;
            if (part is PartPlate plate && plate.PlatePoints is Vector2d[] outline && outline.Length > 1)
            {
                thickness = plate.Thickness;
                var points = outline.Select(p => plate.Position + plate.ConvertPoint_2d_to_3d(p)).ToArray();
                return Enumerable.Range(0, points.Length).Select(i => new[] { points[i], points[(i + 1) % points.Length] }).ToArray();
            }
            if (part is Frame frame && SectionOutlines(frame) is Vector3d[][] outlines)
            {
                thickness = frame.Section.GetMinThicknes();
                return new[] { true, false }.Select(start => frame.DrawStart + frame.DirectionX * frame.CutEnd(start)).SelectMany(end => outlines.SelectMany(o =>
                    Enumerable.Range(0, o.Length - 1).Select(i => new[] { end + o[i], end + o[i + 1] }))).Where(e => (e[1] - e[0]).Length > 1e-9).ToArray();
            }
            return new Vector3d[0][];
        }

        /// <summary>
        /// The edges of the member's section about its axis (each its points), as its solid lays
        /// them (width along DirectionY, depth along DirectionZ, centred on the section's bounds).
        /// </summary>
        static Vector3d[][] SectionOutlines(Frame frame)
        {
            var data = frame.Section?.GetSectionShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType.WeldGeometry);
            if (data == null)
                return null;
            var bound = data.GetBound();
            double cx = (bound.Xmin + bound.Xmax) / 2, cy = (bound.Ymin + bound.Ymax) / 2;
            return data.PathEdges.Select(edge => edge.GetPoints().Select(p => frame.DirectionY * (p.X - cx) + frame.DirectionZ * (p.Y - cy)).ToArray()).ToArray();
        }

        /// <summary>
        /// The faces of the part, each its normal and the test of a point lying on it: a plate's
        /// two sides; a member's faces along each edge of its section, between its ends.
        /// </summary>
        static System.Tuple<Vector3d, System.Func<Vector3d, double, bool>>[] Faces(IContainModel part)
        {
            if (part is PartPlate plate)
            {
                var normal = plate.Normal.Normalized;
                // Within the box of its outline: a member lying along the plate stands on it at
                // its end over the plate, not at its far end.
                var outline = plate.PlatePoints ?? new Vector2d[0];
                var box = outline.Length < 2 ? null : new[] { outline.Min(o => o.X), outline.Max(o => o.X), outline.Min(o => o.Y), outline.Max(o => o.Y) };
                bool within(Vector3d p, double tol) => box == null || plate.ConvertPoint_3d_to_2d(p - plate.Position) is Vector2d q
                    && q.X > box[0] - tol && q.X < box[1] + tol && q.Y > box[2] - tol && q.Y < box[3] + tol;
                return new[] { 1.0, -1.0 }.Select(s => System.Tuple.Create(normal, (System.Func<Vector3d, double, bool>)((p, tol) => System.Math.Abs((p - plate.Position - normal * (s * plate.Thickness / 2.0)).Dot(normal)) < tol && within(p, tol)))).ToArray();
            }
            if (part is Frame frame && SectionOutlines(frame) is Vector3d[][] outlines)
            {
                var axis = frame.DirectionX;
                return outlines.SelectMany(o => Enumerable.Range(0, o.Length - 1).Where(i => (o[i + 1] - o[i]).Length > 1e-9).Select(i =>
                {
                    var a = frame.DrawStart + o[i];
                    var e = o[i + 1] - o[i];
                    var normal = e.Cross(axis).Normalized;
                    return System.Tuple.Create(normal, (System.Func<Vector3d, double, bool>)((p, tol) =>
                    {
                        var d = p - a;
                        double t = d.Dot(e) / e.Dot(e), s = d.Dot(axis);
                        return System.Math.Abs(d.Dot(normal)) < tol && t > -tol / e.Length && t < 1 + tol / e.Length && s > -tol && s < frame.Length + tol;
                    }));
                })).ToArray();
            }
            return new System.Tuple<Vector3d, System.Func<Vector3d, double, bool>>[0];
        }
    }
}

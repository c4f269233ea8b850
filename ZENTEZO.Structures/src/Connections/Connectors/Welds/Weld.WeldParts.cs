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
        /// butt weld); a welded member lying along a main plate gives its line of contact with it,
        /// welded on both sides, else the edges of its section at the end standing on the
        /// main part (where the end is cut, at its cut), each welded on the outer side. A main plate's faces are its two sides, a
        /// main member's the faces along its section's edges. When the welded part lies on no face
        /// of the main part, the two are taken the other way round; when neither does so, a plate
        /// lying on a face of the other gives its outline on the side touching it, welded round
        /// (on a member, over the member's length).
        /// </summary>
        public new void Set()
        {
            defaultweldsedgepart = new[] { false, true }.Select(lying => Pieces(WeldedPart, MainPart, lying) is var parts && parts.Length > 0 ? parts : Pieces(MainPart, WeldedPart, lying))
                .FirstOrDefault(parts => parts.Length > 0) ?? new WeldPart[0];
        }

        WeldPart[] Pieces(IContainModel welded, IContainModel main, bool lying)
        {
            var parts = new List<WeldPart>();
            var faces = Faces(main);
            if (faces.Length == 0)
                return new WeldPart[0];
            float a = (float)(FilletSizeValue > 0 ? FilletSizeValue : a1main);
            double tolerance = pointonplanedgittolerance * 1000;
            foreach (var (edges, twosided, thickness) in Edges(welded, main, lying).TakeWhile(_ => parts.Count == 0))
            foreach (var edge in edges)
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
        /// The edges a part can be welded along, in sets tried in turn until one lies on the main
        /// part: a plate's outline on its mid-plane (standing on the face), or, lying on it, on its
        /// two sides (on a member, over its length); a member's line of contact with the main
        /// plate, then its section outline at its two ends.
        /// </summary>
        static (Vector3d[][], bool, float)[] Edges(IContainModel part, IContainModel main, bool lying)
        {
            if (part is PartPlate plate && plate.PlatePoints is Vector2d[] outline && outline.Length > 1)
            {
                var sides = (lying ? new[] { 0.5, -0.5 } : new[] { 0.0 }).Select(side => outline.Select(p => plate.Position + plate.Normal.Normalized * (side * plate.Thickness) + plate.ConvertPoint_2d_to_3d(p)).ToArray());
                var edges = sides.SelectMany(points => Enumerable.Range(0, points.Length).Select(i => new[] { points[i], points[(i + 1) % points.Length] }));
                return new[] { ((lying && main is Frame on ? edges.Select(e => Along(e, on)) : edges).Where(e => (e[1] - e[0]).Length > 1e-9).ToArray(), !lying, plate.Thickness) };
            }
            if (part is Frame frame && !lying && SectionOutlines(frame) is Vector3d[][] outlines)
            {
                var thickness = frame.Section.GetMinThicknes();
                var ends = new[] { true, false }.Select(start => frame.DrawStart + frame.DirectionX * frame.CutEnd(start)).SelectMany(end => outlines.SelectMany(o =>
                    Enumerable.Range(0, o.Length - 1).Select(i => new[] { end + o[i], end + o[i + 1] }))).Where(e => (e[1] - e[0]).Length > 1e-9).ToArray();
                return new[] { (Contact(frame, outlines, main as PartPlate), true, thickness), (ends, false, thickness) };
            }
            return new (Vector3d[][], bool, float)[0];
        }

        /// <summary>
        /// The part of an edge over the member's length (all of it where it runs across the member).
        /// </summary>
        static Vector3d[] Along(Vector3d[] edge, Frame frame)
        {
            double s0 = (edge[0] - frame.DrawStart).Dot(frame.DirectionX), s1 = (edge[1] - frame.DrawStart).Dot(frame.DirectionX);
            if (System.Math.Abs(s1 - s0) < 1e-9)
                return edge;
            double t0 = -s0 / (s1 - s0), t1 = (frame.Length - s0) / (s1 - s0);
            double from = System.Math.Max(0, System.Math.Min(t0, t1)), to = System.Math.Max(from, System.Math.Min(1, System.Math.Max(t0, t1)));
            return new[] { edge[0] + (edge[1] - edge[0]) * from, edge[0] + (edge[1] - edge[0]) * to };
        }

        /// <summary>
        /// The line of contact of a member lying along a plate: along its axis through the one
        /// point of its section nearest the plate (none where two are as near, as a flange lying
        /// on it, whose end is welded across), over the length the plate spans along it between
        /// the member's ends.
        /// </summary>
        static Vector3d[][] Contact(Frame frame, Vector3d[][] outlines, PartPlate plate)
        {
            if (!(plate?.PlatePoints?.Length > 1))
                return new Vector3d[0][];
            double near(Vector3d p) => System.Math.Abs((frame.DrawStart + p - plate.Position).Dot(plate.Normal.Normalized));
            var points = outlines.SelectMany(o => o).OrderBy(near).ToArray();
            var along = plate.PlatePoints.Select(q => (plate.Position + plate.ConvertPoint_2d_to_3d(q) - frame.DrawStart).Dot(frame.DirectionX)).ToArray();
            double from = System.Math.Max(along.Min(), frame.CutEnd(true)), to = System.Math.Min(along.Max(), frame.CutEnd(false));
            if (points.Length == 0 || to - from < 1e-9 || points.Any(p => (p - points[0]).Length > 1e-6 && near(p) - near(points[0]) < 1e-6))
                return new Vector3d[0][];
            return new[] { new[] { frame.DrawStart + frame.DirectionX * from + points[0], frame.DrawStart + frame.DirectionX * to + points[0] } };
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

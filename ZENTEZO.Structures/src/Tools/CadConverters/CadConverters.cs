using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Tools.CadConverters
{
    /// <summary>
    /// Turns the lines of CAD objects (drawn or read from a DXF file) into model objects. The
    /// members made take the catalogue's default I section (its first row, each member its own
    /// copy) and the default steel; the user changes them afterwards.
    /// </summary>
    public abstract class CadConverterBase
    {
        protected CadConverterBase(Structure yapı)
        {
            Yapı = yapı;
        }

        public Structure Yapı { get; }

        /// <summary>
        /// The straight segments of the CAD objects: a line gives its two ends, a polyline each
        /// pair of following points (closing back to the start when it is closed).
        /// </summary>
        protected static (Vector3d Start, Vector3d End)[] GetLines(object[] nesneler)
        {
            var lines = new List<(Vector3d, Vector3d)>();
            foreach (var item in nesneler.OfType<LinedEntityCad>().Where(d => d.BuferDouble != null))
            {
                var points = item.BuferDouble;
                for (int i = 0; i < points.Length - 1; i++)
                    lines.Add((points[i], points[i + 1]));
                if (item.IsClosedPolyLine && points.Length > 2)
                    lines.Add((points[points.Length - 1], points[0]));
            }
            return lines.Where(d => d.Item1.DistanceTo(d.Item2) > 1e-9).ToArray();
        }

        /// <summary>
        /// With deleteobject the converted CAD objects are taken off the view.
        /// </summary>
        protected static void DeleteObjects(object[] nesneler, bool deleteobject)
        {
            if (!deleteobject)
                return;
            foreach (var item in nesneler.OfType<LinedEntityCad>())
            {
                item.Visible = false;
                item.IsSelectable = false;
            }
        }

        /// <summary>
        /// A beam on each segment, added to the structure.
        /// </summary>
        protected StructureElement[] CreateBeams(IEnumerable<(Vector3d Start, Vector3d End)> lines)
        {
            var beams = lines.Select(d =>
            {
                var beam = new SteelBeam();
                beam.CreateFrame(d.Start, d.End);
                (beam.Section, beam.Material) = (FrameSections.SingleSections.WideFlangeSectionStd.WideFlangeSectionD(), DefaultMaterials.defaultsteelmaterial);
                return (StructureElement)beam;
            }).ToArray();
            Yapı.AddElements(beams);
            return beams;
        }

        /// <summary>
        /// Where the segment a meets the segment b (within 1e-6), as a distance along a from its
        /// start; null when they do not meet or are parallel.
        /// </summary>
        protected static double? Intersect((Vector3d Start, Vector3d End) a, (Vector3d Start, Vector3d End) b)
        {
            var ray = RayD.FromPoints(a.Start, a.End);
            var other = RayD.FromPoints(b.Start, b.End);
            var closest = ray.ShortestDistanceBetweenLines(other);
            var pa = closest.Origin;
            var pb = closest.Origin + closest.Direction;
            if (double.IsNaN(pa.X) || pa.DistanceTo(pb) > 1e-6)
                return null;
            double la = a.Start.DistanceTo(a.End), lb = b.Start.DistanceTo(b.End);
            double ta = (pa - a.Start).Dot(a.End - a.Start) / la, tb = (pb - b.Start).Dot(b.End - b.Start) / lb;
            if (ta < -1e-6 || ta > la + 1e-6 || tb < -1e-6 || tb > lb + 1e-6)
                return null;
            return ta;
        }

        /// <summary>
        /// The segment split at the given distances from its start (the ends themselves are no
        /// split points).
        /// </summary>
        protected static IEnumerable<(Vector3d, Vector3d)> Split((Vector3d Start, Vector3d End) line, IEnumerable<double> distances)
        {
            double length = line.Start.DistanceTo(line.End);
            var dir = (line.End - line.Start) / length;
            var cuts = distances.Where(t => t > 1e-6 && t < length - 1e-6).Distinct().OrderBy(t => t).ToList();
            var points = new[] { line.Start }.Concat(cuts.Select(t => line.Start + dir * t)).Concat(new[] { line.End }).ToArray();
            for (int i = 0; i < points.Length - 1; i++)
                yield return (points[i], points[i + 1]);
        }
    }

    /// <summary>
    /// A member on each CAD line as drawn, and the grid conversion.
    /// </summary>
    public class SagMember : CadConverterBase
    {
        public SagMember(Structure yapı) : base(yapı)
        {
        }

        public StructureElement[] Convert(object[] nesneler, bool deleteobject)
        {
            var beams = CreateBeams(GetLines(nesneler));
            DeleteObjects(nesneler, deleteobject);
            return beams;
        }

        /// <summary>
        /// A grid axis on each CAD line, in the plan (an axis at a constant X or Y is of that
        /// kind), added to the structure's grid system and named by AutoGridNamer.
        /// </summary>
        public Grid[] GridConvert(object[] nesneler, bool deleteobject)
        {
            var grids = GetLines(nesneler).Select(d =>
            {
                var first = new Vector2d(d.Start.X, d.Start.Y);
                var second = new Vector2d(d.End.X, d.End.Y);
                if (Math.Abs(first.X - second.X) < 1e-9)
                    return new GridLineX(first, second, null);
                if (Math.Abs(first.Y - second.Y) < 1e-9)
                    return new GridLineY(first, second, null);
                return new GridLine(first, second, null);
            }).Where(d => (d.SecontPoint - d.FirstPoint).Length > 1e-9).ToArray();
            var system = Yapı.AksSystem;
            system.AddGrids(grids);
            foreach (var grid in system.Axes.Where(d => d.IsAutoname))
                grid.Label = AutoGridNamer.GetAutoGridName(grid, system) ?? grid.Label;
            DeleteObjects(nesneler, deleteobject);
            return grids;
        }
    }

    /// <summary>
    /// Members split where another line ends on them (T joints).
    /// </summary>
    public class TrimmConverter : CadConverterBase
    {
        public TrimmConverter(Structure yapı) : base(yapı)
        {
        }

        public StructureElement[] Convert(object[] nesneler, bool deleteobject)
        {
            var lines = GetLines(nesneler);
            var pieces = lines.SelectMany(line => Split(line, lines.Where(other => other != line)
                .SelectMany(other => new[] { other.Start, other.End })
                .Where(p => RayD.FromPoints(line.Start, line.End).ClosestPointTo(p).DistanceTo(p) < 1e-6)
                .Select(p => (p - line.Start).Dot((line.End - line.Start).Normalize()))));
            var beams = CreateBeams(pieces.ToArray());
            DeleteObjects(nesneler, deleteobject);
            return beams;
        }
    }

    /// <summary>
    /// Members split at every point where the lines meet or cross.
    /// </summary>
    public class FullPlane : CadConverterBase
    {
        public FullPlane(Structure yapı) : base(yapı)
        {
        }

        public StructureElement[] Convert(object[] nesneler, bool deleteobject)
        {
            var lines = GetLines(nesneler);
            var pieces = lines.SelectMany(line => Split(line, lines.Where(other => other != line)
                .Select(other => Intersect(line, other)).Where(t => t != null).Select(t => t.Value)));
            var beams = CreateBeams(pieces.ToArray());
            DeleteObjects(nesneler, deleteobject);
            return beams;
        }
    }

    /// <summary>
    /// A column on each CAD line, from its lower end to its upper end.
    /// </summary>
    public class SagColumn : CadConverterBase
    {
        public SagColumn(Structure yapı) : base(yapı)
        {
        }

        public StructureElement[] Convert(object[] nesneler, bool deleteobject)
        {
            var columns = GetLines(nesneler).Select(d =>
            {
                var column = new SteelColumn();
                if (d.Start.Z <= d.End.Z)
                    column.CreateFrame(d.Start, d.End);
                else
                    column.CreateFrame(d.End, d.Start);
                (column.Section, column.Material) = (FrameSections.SingleSections.WideFlangeSectionStd.WideFlangeSectionD(), DefaultMaterials.defaultsteelmaterial);
                return (StructureElement)column;
            }).ToArray();
            Yapı.AddElements(columns);
            DeleteObjects(nesneler, deleteobject);
            return columns;
        }
    }
}
